using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Xml.Linq;

namespace Localization
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class RectangleHelper
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal RectangleHelper()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager =
                        new ResourceManager(
                            "Localization.RectangleHelper",
                            typeof (RectangleHelper).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
    }
}

namespace WebLinkCollection
{
    public static class XLinqExtender
    {
        public static XElement ForceRoot(this XDocument xdoc)
        {
            XElement element = xdoc.Root;
            if (ReferenceEquals(element, null))
            {
                element = new XElement(InternalCollection.WebLink);
                xdoc.Add(element);
            }
            return element;
        }

        public static XElement ForceElement(this XElement xelement, string name)
        {
            XElement element = xelement.Element(name);
            if (ReferenceEquals(element, null))
            {
                element = new XElement(name);
                xelement.Add(element);
            }
            return element;
        }

        public static string GetAttributeValue(this XElement xelement, string attr_name)
        {
            XAttribute attribute = xelement.Attribute(attr_name);
            return ReferenceEquals(attribute, null) ? null : attribute.Value;
        }

        public static string GetElementValue(this XElement xelement, string element_name)
        {
            XElement element = xelement.Element(element_name);
            return ReferenceEquals(element, null) ? null : element.Value;
        }
    }
}
