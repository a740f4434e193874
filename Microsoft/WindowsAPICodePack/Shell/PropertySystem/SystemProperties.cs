namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    /// <summary>
    /// Class to provide metadata properties in the System namespace
    /// </summary>
    /// <remarks>Please see http://download.microsoft.com/download/a/4/b/a4b21f09-9179-4681-8ab3-9d268deed72b/3596.Property%20System.Revolutions.Final.html#System.%20(System.Properties.Namespace) for
    /// a detailed list of properties.</remarks> 
    /// 
    // Suppressing the warning CA1724 (rename 'System' because it conflicts with a .Net base class name - because we really want these property names and the .Net naming conventions suggests
    // we should rename it, because it conflicts with .Net base class name.
#pragma warning suppress 1724
    public static partial class SystemProperties
    {
        /// <summary>
        /// This class is used to store properties under the "System.*" namespace
        /// </summary>
        public static partial class System
        {
            #region Notifications

            /// <summary>
            /// This class is used to store system notification related properties under the "System.Notification.*" namespace
            /// </summary>
            public static partial class Notifications
            {
            }

            #endregion

            #region Document

            /// <summary>
            /// This class is used to store system document related properties under the "System.Document.*" namespace
            /// </summary>
            public static class Document
            {
                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.ByteCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ByteCount
                {
                    // Each getter builds a new PropertyKey on every read and caches nothing, so
                    // the getter keeps no shared state. The shell identifies a property by the
                    // format GUID and property ID together. Changing either half makes this member
                    // name a different field, and no error is raised.
                    get { return new PropertyKey("0746F18F-0FFF-47D5-95AB-2D77E885D40E", 4); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.CharacterCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey CharacterCount
                {
                    // CharacterCount, LineCount and Template share this format GUID, with IDs 16,
                    // 5 and 7. Within a shared GUID only the number tells the fields apart, so
                    // editing the ID alone moves this member onto a sibling field.
                    get { return new PropertyKey("D5CDD502-2E9C-101B-9397-08002B2CF9AE", 16); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.ClientID' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ClientID
                {
                    // ClientID, Manager and TotalEditingTime share this format GUID, with IDs 100,
                    // 14 and 10.
                    get { return new PropertyKey("299157F5-5FF5-4E38-B4E0-5E7C1C81CC65", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.Contributor' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Contributor
                {
                    // Contributor, MultimediaClipCount and Version share this format GUID, with
                    // IDs 100, 10 and 29.
                    get { return new PropertyKey("F334115E-DA1B-4509-9B3D-119504DC7ABB", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.DateCreated' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DateCreated
                {
                    // DateCreated, DateSaved, NoteCount, ParagraphCount and WordCount share this
                    // format GUID, with IDs 12, 13, 8, 6 and 15. It is the largest set in this
                    // class, so check the ID against the others here before changing it.
                    get { return new PropertyKey("F29F85E0-4FF9-1068-AB91-08002B27B3D9", 12); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.DatePrinted' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DatePrinted
                {
                    // DatePrinted and PageCount share this format GUID, with IDs 11 and 14.
                    get { return new PropertyKey("E39E3210-DC15-4ADD-8F2C-4BAE9C0E64D6", 11); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.DateSaved' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DateSaved
                {
                    // Same format GUID as DateCreated. The ID here is one higher, 13 against 12,
                    // and nothing else separates the two keys.
                    get { return new PropertyKey("F29F85E0-4FF9-1068-AB91-08002B27B3D9", 13); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.Division' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Division
                {
                    // Division and PresentationFormat share this format GUID, with IDs 100 and 3.
                    get { return new PropertyKey("80E45E91-8002-4549-80B4-22C43DBA98AE", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.DocumentID' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DocumentID
                {
                    // DocumentID and RevisionNumber share this format GUID, with IDs 100 and 9.
                    get { return new PropertyKey("E08805C8-E395-40DF-80D2-54F0D6C43154", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.HiddenSlideCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey HiddenSlideCount
                {
                    // HiddenSlideCount and Security share this format GUID, with IDs 9 and 19.
                    get { return new PropertyKey("8225BC7F-3D95-4F37-93F3-A534A0424D56", 9); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.LastAuthor' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LastAuthor
                {
                    // ByteCount, SlideCount and LastAuthor share this format GUID, with IDs 4, 7
                    // and 8.
                    get { return new PropertyKey("0746F18F-0FFF-47D5-95AB-2D77E885D40E", 8); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.LineCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LineCount
                {
                    get { return new PropertyKey("D5CDD502-2E9C-101B-9397-08002B2CF9AE", 5); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.Manager' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Manager
                {
                    get { return new PropertyKey("299157F5-5FF5-4E38-B4E0-5E7C1C81CC65", 14); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.MultimediaClipCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey MultimediaClipCount
                {
                    get { return new PropertyKey("F334115E-DA1B-4509-9B3D-119504DC7ABB", 10); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.NoteCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey NoteCount
                {
                    get { return new PropertyKey("F29F85E0-4FF9-1068-AB91-08002B27B3D9", 8); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.PageCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey PageCount
                {
                    get { return new PropertyKey("E39E3210-DC15-4ADD-8F2C-4BAE9C0E64D6", 14); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.ParagraphCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ParagraphCount
                {
                    get { return new PropertyKey("F29F85E0-4FF9-1068-AB91-08002B27B3D9", 6); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.PresentationFormat' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey PresentationFormat
                {
                    get { return new PropertyKey("80E45E91-8002-4549-80B4-22C43DBA98AE", 3); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.RevisionNumber' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey RevisionNumber
                {
                    get { return new PropertyKey("E08805C8-E395-40DF-80D2-54F0D6C43154", 9); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.Security' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Security
                {
                    get { return new PropertyKey("8225BC7F-3D95-4F37-93F3-A534A0424D56", 19); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.SlideCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey SlideCount
                {
                    get { return new PropertyKey("0746F18F-0FFF-47D5-95AB-2D77E885D40E", 7); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.Template' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Template
                {
                    get { return new PropertyKey("D5CDD502-2E9C-101B-9397-08002B2CF9AE", 7); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.TotalEditingTime' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey TotalEditingTime
                {
                    get { return new PropertyKey("299157F5-5FF5-4E38-B4E0-5E7C1C81CC65", 10); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.Version' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Version
                {
                    get { return new PropertyKey("F334115E-DA1B-4509-9B3D-119504DC7ABB", 29); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Document.WordCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey WordCount
                {
                    get { return new PropertyKey("F29F85E0-4FF9-1068-AB91-08002B27B3D9", 15); }
                }
            }
            #endregion

            #region DRM

            /// <summary>
            /// This class is used to store system DRM related properties under the "System.DRM.*" namespace
            /// </summary>
            public static class DRM
            {
                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.DRM.DatePlayExpires' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DatePlayExpires
                {
                    // All five DRM keys use this one format GUID and differ only by ID:
                    // IsProtected 2, Description 3, PlayCount 4, DatePlayStarts 5, DatePlayExpires
                    // 6. They are listed here by name, not by ID, so read the numbers rather than
                    // the order when adding or checking a key.
                    get { return new PropertyKey("AEAC19E4-89AE-4508-B9B7-BB867ABEE2ED", 6); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.DRM.DatePlayStarts' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DatePlayStarts
                {
                    get { return new PropertyKey("AEAC19E4-89AE-4508-B9B7-BB867ABEE2ED", 5); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.DRM.Description' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Description
                {
                    get { return new PropertyKey("AEAC19E4-89AE-4508-B9B7-BB867ABEE2ED", 3); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.DRM.IsProtected' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey IsProtected
                {
                    get { return new PropertyKey("AEAC19E4-89AE-4508-B9B7-BB867ABEE2ED", 2); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.DRM.PlayCount' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey PlayCount
                {
                    get { return new PropertyKey("AEAC19E4-89AE-4508-B9B7-BB867ABEE2ED", 4); }
                }
            }

            #endregion
            #region GPS

            /// <summary>
            /// This class is used to store system GPS related properties under the "System.GPS.*" namespace
            /// </summary>
            public static class GPS
            {
                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Altitude' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Altitude
                {
                    // Every GPS key uses property ID 100 and is told apart by its format GUID
                    // alone. A getter copied from here as a template must get a new GUID, because
                    // changing the ID is not what separates these keys.
                    get { return new PropertyKey("827EDB4F-5B73-44A7-89C8-A129E96A8B41", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.AltitudeDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey AltitudeDenominator
                {
                    // The Numerator and Denominator keys in this class come in pairs whose
                    // quotient is the value. For example, a numerator of 1234 over a denominator
                    // of 10 gives 123.4. A caller that divides must check for a zero denominator
                    // first, since the pair then gives no value.
                    get { return new PropertyKey("2DC315F4-0AC2-4B2F-890F-41C2DB373E2F", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.AltitudeNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey AltitudeNumerator
                {
                    get { return new PropertyKey("827EDB4F-5B73-44A7-89C8-A129E96A8B41", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.AltitudeRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey AltitudeRef
                {
                    get { return new PropertyKey("46AC269F-DAF3-4B77-BDF0-B10292DAEA4A", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.AreaInformation' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey AreaInformation
                {
                    get { return new PropertyKey("1ADA6F2C-9861-4D65-87ED-879FC4E0BFF9", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Date' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Date
                {
                    get { return new PropertyKey("2669D8B9-4A71-4235-8A72-0B9A663FFAF5", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationBearing' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationBearing
                {
                    get { return new PropertyKey("2A3E5F3C-65C4-4F60-B327-6494436F1E72", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationBearingDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationBearingDenominator
                {
                    // Pairs with DestinationBearingNumerator below; the bearing is numerator
                    // divided by denominator.
                    get { return new PropertyKey("7EC69A5E-04A9-43FC-AEB5-118A2DD32B75", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationBearingNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationBearingNumerator
                {
                    get { return new PropertyKey("6EFE0936-8400-4CE6-B52C-1F228628AC74", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationBearingRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationBearingRef
                {
                    get { return new PropertyKey("912B851D-47B9-46C6-9358-70C48FB68500", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationDistance' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationDistance
                {
                    get { return new PropertyKey("1D7A4C8C-A1DA-4110-8588-3930BE2A0747", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationDistanceDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationDistanceDenominator
                {
                    // Pairs with DestinationDistanceNumerator below; the distance is numerator
                    // divided by denominator.
                    get { return new PropertyKey("8E626E5F-E522-4DE1-90DC-D32081160656", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationDistanceNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationDistanceNumerator
                {
                    get { return new PropertyKey("BDA82C9A-041E-4088-AD19-1416D8625E97", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationDistanceRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationDistanceRef
                {
                    get { return new PropertyKey("8FA8C67C-9026-436A-88F8-B9231735E9A4", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLatitude' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLatitude
                {
                    get { return new PropertyKey("B2F9685D-1C17-4B96-9EF3-C0C7DF5545B8", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLatitudeDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLatitudeDenominator
                {
                    // Pairs with DestinationLatitudeNumerator below. For example, 4512 over 100
                    // gives 45.12.
                    get { return new PropertyKey("D26B5DFD-D3A6-499C-8FC7-5D02CCC7D557", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLatitudeNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLatitudeNumerator
                {
                    get { return new PropertyKey("ECF4C6E1-489C-4439-8774-9509F5516103", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLatitudeRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLatitudeRef
                {
                    get { return new PropertyKey("9A4E7A94-F5B8-4F10-8EC3-E49F2786D2B3", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLongitude' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLongitude
                {
                    get { return new PropertyKey("47A96261-CD84-4C07-A9D0-8A774E32EA04", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLongitudeDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLongitudeDenominator
                {
                    // Pairs with DestinationLongitudeNumerator below; the value is numerator
                    // divided by denominator.
                    get { return new PropertyKey("425D69E5-CC22-4E17-BD45-8CD50C9BA1E9", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLongitudeNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLongitudeNumerator
                {
                    get { return new PropertyKey("16E0CC0B-031F-45FC-A4FD-8C391DD9E2DC", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DestinationLongitudeRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DestinationLongitudeRef
                {
                    get { return new PropertyKey("182C1EA6-7C1C-4872-B55B-A280CBD6DB20", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Differential' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Differential
                {
                    get { return new PropertyKey("492B6E2C-1720-4564-92B5-EFADC0FB0B52", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DOP' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DOP
                {
                    get { return new PropertyKey("A4AAA5B7-1DE0-4050-AD1D-2B3B3FFC2855", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DOPDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DOPDenominator
                {
                    // Pairs with DOPNumerator below; the value is numerator divided by
                    // denominator.
                    get { return new PropertyKey("CEB72E9D-FE89-4760-A2ED-493EE7DE7BA4", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.DOPNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DOPNumerator
                {
                    get { return new PropertyKey("A3250282-FB0B-44EA-82FE-8678E140B76B", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.ImageDirection' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ImageDirection
                {
                    get { return new PropertyKey("F0A9C3A7-F508-40A3-88E6-BA0E5AC14340", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.ImageDirectionDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ImageDirectionDenominator
                {
                    // Pairs with ImageDirectionNumerator below; the direction is numerator divided
                    // by denominator.
                    get { return new PropertyKey("E58FE97D-3DA0-4BF9-B82E-9C983A3DE320", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.ImageDirectionNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ImageDirectionNumerator
                {
                    get { return new PropertyKey("7EF6AF8B-6C16-447F-AD7B-8F1CCE431522", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.ImageDirectionRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ImageDirectionRef
                {
                    get { return new PropertyKey("3194A7B7-D18F-4F52-9813-0DEEF984A2CD", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Latitude' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Latitude
                {
                    get { return new PropertyKey("7D7BF0FA-3316-4624-8C2B-A4B1D3FD4EE8", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.LatitudeDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LatitudeDenominator
                {
                    // Pairs with LatitudeNumerator below. Read both keys before dividing, as
                    // neither holds the full value alone.
                    get { return new PropertyKey("383CFF0C-3919-46BC-A1DC-E63AF982B0A1", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.LatitudeNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LatitudeNumerator
                {
                    get { return new PropertyKey("7D7BF0FA-3316-4624-8C2B-A4B1D3FD4EE8", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.LatitudeRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LatitudeRef
                {
                    get { return new PropertyKey("029C0252-5B86-46C7-ACA0-2769FFC8E3D4", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Longitude' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Longitude
                {
                    get { return new PropertyKey("33026EE0-E386-4B34-872F-5AD2EB3C222D", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.LongitudeDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LongitudeDenominator
                {
                    // Pairs with LongitudeNumerator below. Read both keys before dividing, as
                    // neither holds the full value alone.
                    get { return new PropertyKey("4451F425-2F6C-43E4-954B-ED766994C6D7", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.LongitudeNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LongitudeNumerator
                {
                    get { return new PropertyKey("33026EE0-E386-4B34-872F-5AD2EB3C222D", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.LongitudeRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey LongitudeRef
                {
                    get { return new PropertyKey("33AFE0E0-7BEB-4E3D-804C-92881D47AB94", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.MapDatum' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey MapDatum
                {
                    get { return new PropertyKey("68FD999B-A3FE-4D26-ABC7-6EC8A1476CFF", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.MeasureMode' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey MeasureMode
                {
                    get { return new PropertyKey("74D09FE6-2BC5-4E8E-BF29-189C57417461", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.ProcessingMethod' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ProcessingMethod
                {
                    get { return new PropertyKey("59D49E61-840F-4AA9-A939-E2099B7F6399", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Satellites' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Satellites
                {
                    get { return new PropertyKey("B21A5F04-CA74-4D31-A235-1CB8EF12C12B", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Speed' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Speed
                {
                    get { return new PropertyKey("DA5D0862-6E76-4E1B-BABD-72E4D24B7C64", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.SpeedDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey SpeedDenominator
                {
                    // Pairs with SpeedNumerator below. For example, 605 over 10 gives 60.5.
                    get { return new PropertyKey("ED3C0B7E-C802-4CF9-912C-5DBA13367A90", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.SpeedNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey SpeedNumerator
                {
                    get { return new PropertyKey("2CB5022C-EE93-4295-A7B4-DF5D1F27C62D", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.SpeedRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey SpeedRef
                {
                    get { return new PropertyKey("ECF7C628-9958-4F22-BB67-87B0A3922166", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Status' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Status
                {
                    get { return new PropertyKey("126AB9B3-D342-441B-861F-B7E0B157E61D", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.Track' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Track
                {
                    get { return new PropertyKey("E92D89BE-95B2-4C49-9CCF-D15315FF560D", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.TrackDenominator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey TrackDenominator
                {
                    // Pairs with TrackNumerator below; the track is numerator divided by
                    // denominator.
                    get { return new PropertyKey("741616FE-56B3-44D2-8D35-18382F81A1CC", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.TrackNumerator' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey TrackNumerator
                {
                    get { return new PropertyKey("16C5691D-609D-4083-A3CE-CBF264E73942", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.TrackRef' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey TrackRef
                {
                    get { return new PropertyKey("ABED0D73-BAA8-472A-A71C-CB83749B8E06", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.GPS.VersionID' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey VersionID
                {
                    get { return new PropertyKey("B5DC09BA-C0D9-4D3D-8CFD-A6E920D90FDC", 100); }
                }
            }
            #endregion
            #region Identity

            /// <summary>
            /// This class is used to store system identity related properties under the "System.Identity.*" namespace
            /// </summary>
            public static partial class Identity
            {
                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Identity.Blob' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey Blob
                {
                    // Like the GPS keys, every Identity key uses property ID 100 and is told apart
                    // by its format GUID alone.
                    get { return new PropertyKey("8FBA53BE-BEFF-464E-8D8D-A11C421ECD05", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Identity.DisplayName' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey DisplayName
                {
                    get { return new PropertyKey("2E4F4A57-850E-4226-8F9F-2B83CABF048E", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Identity.IsMeIdentity' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey IsMeIdentity
                {
                    get { return new PropertyKey("5F3AE8C6-E592-4F80-BC27-D80DB25CEC9D", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Identity.PrimaryEmailAddress' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey PrimaryEmailAddress
                {
                    get { return new PropertyKey("09DAE5DC-FA1A-4932-9571-EBD9334097E1", 100); }
                }

                /// <summary>
                /// Gets a PropertyKey structure corresponding to the 'System.Identity.ProviderID' property.
                /// </summary>
                /// <value>PropertyKey structure</value>
                public static PropertyKey ProviderID
                {
                    get { return new PropertyKey("516F991C-97DF-423D-8DF3-9187BBAFD70E", 100); }
                }
            }
            #endregion
        }
    }
}
