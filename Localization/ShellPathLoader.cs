/*
 * Parses an array of raw text lines into language, URL info, shell paths and template nodes in one
 * forward pass driven by LoadPaths. ReadTemplate and ReadPath each return how many lines they
 * consumed, so the outer loop can skip past multi-line entries. ReadPath leaves its result in the
 * shared currentPath field, which callers read immediately after a positive return. A static
 * Templates list, seeded with DefaultTemplate, defines which lines open a template, and every
 * match is recorded in TemplateNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CALVETO.Framework;
using CALVETO.Localization;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using WebLinkCollection;

namespace Localization
{
	internal sealed class ShellPathLoader
	{
		/// <summary>
		/// False when no URL info was parsed; otherwise the answer comes from UrlInfo.
		/// </summary>
		internal bool HasTemplates
		{
			get
			{
				if (this.UrlInfo == null)
				{
					return false;
				}
				return this.UrlInfo.ContainsTemplates;
			}
		}

		/// <summary>
		/// Each end is trimmed only when it carries its marker, and Substring drops exactly one
		/// character per end whatever the marker's length.
		/// </summary>
		private string Unwrap(string value)
		{
			if (value.StartsWith(PropertySystemCommunication.DecodeString3(1512833430)))
			{
				value = value.Substring(1);
			}
			if (value.EndsWith(PropertySystemCommunication.DecryptString(1613836377)))
			{
				value = value.Substring(0, value.Length - 1);
			}
			return value;
		}

		/// <summary>
		/// Returns the number of lines consumed, or 0 when index is out of range. A line without
		/// the opening marker is taken alone. A marked line is joined with the lines that follow
		/// until one ends with the closing marker. Example: a marked line at 4 and a closing line
		/// at 5 gives 2, with currentPath set to their unwrapped join.
		/// </summary>
		private int ReadPath(int index)
		{
			if (index >= this.Paths.Length)
			{
				return 0;
			}
			int count = 0;
			if (index < 0 || index >= this.Paths.Length)
			{
				return count;
			}
			string line = this.Paths[index];
			if (!line.StartsWith(PropertySystemCommunication.GetDecodedString(257380068)))
			{
				count++;
				this.currentPath = line;
				return count;
			}
			StringBuilder stringBuilder = new StringBuilder();
			int length = this.Paths.Length;
			// Without a closing line, every remaining line is consumed.
			for (int i = index; i < length; i++)
			{
				line = this.Paths[i];
				count++;
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(PropertySystemCommunication.GetCachedString(329906872));
				}
				stringBuilder.Append(line);
				if (line.EndsWith(PropertySystemCommunication.GetCachedString(329906894)))
				{
					break;
				}
			}
			this.currentPath = this.Unwrap(stringBuilder.ToString());
			return count;
		}

		/// <summary>
		/// Returns 0 when no template matches. Otherwise it returns 1 for the header line plus the
		/// lines used by up to ItemCount items. Example: DefaultTemplate (ItemCount 1) with a
		/// single-line item gives 2.
		/// </summary>
		private int ReadTemplate(int index)
		{
			ShellPathLoader.NameMatcher matcher = new ShellPathLoader.NameMatcher();
			if (index >= this.Paths.Length)
			{
				return 0;
			}
			int count = 0;
			matcher.Name = Lucene.Net.Search.AnonymousClassIntParser.Ⴄ(this.Paths[index], 581, 538);
			ShellPathLoader.PathTemplate template = ShellPathLoader.Templates.FirstOrDefault(matcher.Matches);
			if (template == null)
			{
				return count;
			}
			count = 1;
			List<string> items = new List<string>();
			if (template.ItemCount > 0)
			{
				int next = index + 1;
				while (true)
				{
					int consumed = this.ReadPath(next);
					if (consumed <= 0)
					{
						break;
					}
					items.Add(this.currentPath);
					next += consumed;
					count += consumed;
					if (next >= this.Paths.Length || items.Count >= template.ItemCount)
					{
						break;
					}
				}
			}
			if (this.TemplateNodes == null)
			{
				this.TemplateNodes = new List<ShellPathLoader.PathTemplate>();
			}
			// Items can be fewer than ItemCount when the input ends early.
			this.TemplateNodes.Add(new ShellPathLoader.PathTemplate
			{
				Name = matcher.Name,
				Parent = template,
				Items = items.ToArray()
			});
			return count;
		}

		/// <summary>
		/// Runs once per instance. The flag is set before parsing, so a failure part way through is
		/// not retried. With empty Paths the flag stays false.
		/// </summary>
		internal void LoadPaths()
		{
			if (!this.loaded && this.Paths.Length > 0)
			{
				try
				{
					this.loaded = true;
					StringBuilder stringBuilder = new StringBuilder();
					List<ShellPathInfo> list = new List<ShellPathInfo>();
					bool languageFound = false;
					int num = 0;
					int num2 = this.Paths.Length;
					while (num < num2)
					{
						try
						{
							string key = this.Paths[num];
							int num3 = this.ReadTemplate(num);
							if (num3 > 0)
							{
								// The minus one offsets the num++ at the bottom of the loop.
								num += num3 - 1;
							}
							else
							{
								bool handled = false;
								if (key.StartsWith(PropertySystemCommunication.DecryptString2(1569802196)))
								{
									num3 = this.ReadPath(num);
									if (num3 > 0)
									{
										num += num3 - 1;
										if (this.ShellPaths == null)
										{
											this.ShellPaths = new List<ShellPathInfo>();
										}
										this.ShellPaths.Add(new ShellPathInfo(this.currentPath, null, null, null));
										handled = true;
									}
								}
								if (!handled)
								{
									stringBuilder.Clear();
									list.Clear();
									bool flag6 = false;
									int num5 = this.Paths.Length;
									for (int num4 = num; num4 < num5; num4++)
									{
										if (num4 != num)
										{
											stringBuilder.Append(PropertySystemCommunication.DecryptString2(1569802181));
										}
										stringBuilder.Append(this.Paths[num4]);
										try
										{
											ShellPathInfo shellPathInfo = new ShellPathInfo(stringBuilder.ToString(), null, null, null);
											if (LinkInfoList.IsFilePath(shellPathInfo, 166, 164))
											{
												if (this.ShellPaths == null)
												{
													this.ShellPaths = new List<ShellPathInfo>();
												}
												this.ShellPaths.Add(shellPathInfo);
												flag6 = true;
												// The bottom increment then moves past every joined
												// line.
												num = num4;
												break;
											}
											list.Add(shellPathInfo);
										}
										catch
										{
										}
									}
									// Here num is not advanced, so the lines after the first are
									// read again on later passes.
									if (!flag6)
									{
										for (int i = 0; i < list.Count; i++)
										{
											if (TaskDialogContext.TryDeletePath(list[i], 650, 640))
											{
												if (this.ShellPaths == null)
												{
													this.ShellPaths = new List<ShellPathInfo>();
												}
												this.ShellPaths.Add(list[i]);
												flag6 = true;
												break;
											}
										}
									}
									// After the first language tag is found, languageFound stays
									// true, so later tag-like lines go to the URL branch instead.
									if (!flag6)
									{
										bool isLanguage = false;
										if (!languageFound)
										{
											languageFound = key.Length == 2 || key.Length == 3;
											// Longer tags of up to 7 characters count only with a
											// hyphen at position 3 or 4 (counted from 1) and a
											// length of at least 5.
											if (!languageFound && key.Length <= 7)
											{
												int delimiter = DelimiterScanner.Ⴄ(key, '-', 205, 153);
												if ((delimiter == 3 || delimiter == 4) && key.Length >= 5)
												{
													languageFound = true;
												}
											}
											isLanguage = languageFound;
										}
										if (isLanguage)
										{
											// Two- and three-letter codes go through
											// Languages.Normalize; longer tags are kept as
											// written.
											if (key.Length == 2 || key.Length == 3)
											{
												this.Language = Languages.Normalize(key);
											}
											else
											{
												this.Language = key;
											}
										}
										else if (!key.StartsWith(PropertySystemCommunication.DecodeLiteral(703277094)) && !key.StartsWith(PropertySystemCommunication.DecodeString4(1169477230)))
										{
											// This is an explicit conversion to URLInfo, and a
											// later line overwrites an earlier one.
											this.UrlInfo = (URLInfo)key;
										}
									}
								}
							}
						}
						catch
						{
						}
						// An exception on one line only skips that line.
						num++;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The array reference is stored as given; results appear only after LoadPaths runs.
		/// </summary>
		internal ShellPathLoader(string[] fileInfoRawLines)
		{
			this.Paths = fileInfoRawLines;
		}

		/// <summary>
		/// Templates starts with only DefaultTemplate, whose ItemCount of 1 takes one path item.
		/// </summary>
		static ShellPathLoader()
		{
			ShellPathLoader.PathTemplate item = new ShellPathLoader.PathTemplate
			{
				Name = PropertySystemCommunication.DecodeLiteral(703277070),
				ItemCount = 1
			};
			ShellPathLoader.DefaultTemplate = item;
			ShellPathLoader.Templates = new List<ShellPathLoader.PathTemplate>
			{
				ShellPathLoader.DefaultTemplate
			};
		}

		internal static ShellPathLoader.PathTemplate DefaultTemplate;

		internal static List<ShellPathLoader.PathTemplate> Templates;

		internal string[] Paths;

		internal bool loaded = false;

		internal string Language;

		internal URLInfo UrlInfo;

		internal List<ShellPathInfo> ShellPaths;

		/// <summary>
		/// This stays null until a template matches, just as ShellPaths stays null until a path is
		/// added.
		/// </summary>
		internal List<ShellPathLoader.PathTemplate> TemplateNodes;

		/// <summary>
		/// Scratch result written by ReadPath and read right after it returns.
		/// </summary>
		private string currentPath;

		/// <summary>
		/// Serves both as a definition (Name, ItemCount) and as a parsed node (Name, Parent,
		/// Items).
		/// </summary>
		internal sealed class PathTemplate
		{
			public PathTemplate()
			{
			}

			public string Name;

			public int ItemCount;

			public string[] Items;

			public ShellPathLoader.PathTemplate Parent;

			public object Tag;
		}

		private sealed class NameMatcher
		{
			public NameMatcher()
			{
			}

			/// <summary>
			/// This is a prefix test, so a longer name matches a shorter template name, and
			/// FirstOrDefault picks the earliest match in list order.
			/// </summary>
			public bool Matches(ShellPathLoader.PathTemplate template)
			{
				return this.Name.StartsWith(template.Name);
			}

			public string Name;
		}
	}
}
