/*
 * Keeps the tool's settings in memory and moves them to and from Emconfig.xml in the running
 * assembly's folder. Open walks the children of the file's top-level element and sets each field
 * whose name matches an element. It reads the Safetyzone element one level deeper into SafetyZone.
 * Save writes every field back under a Configuration root. Both catch any exception, trace it and
 * return false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace DALVITRO.Easymenu
{
	public class EmConfiguration
	{
        /// <summary>
        /// Filled from the Left, Right, Top and Bottom children of the Safetyzone element, and
        /// written back with that same nesting.
        /// </summary>
        public SafeZone SafetyZone;
        public int SafetyZoneColor;
		public string DefaultBkGndColor;
		public string VideoType;
		public string DefaultTemplateFolder;
		public string BackgroundFolder;
		public string PageBackgroundFolder;
		public string TextBackgroundFolder;
        public string ResourceFile;
		public string NavButtonsFolder;
		public string HighlightFolder;
		public string NavBtnHighlightFolder;
		/// <summary>
		/// Field names match the element names that Open and Save use as literal keys, including
		/// this lowercase one, so renaming only one side breaks the round trip.
		/// </summary>
		public string playbackBtnHighlightFolder;
		public int JPEGQuality;
        public string IPAddress;
		public int NavBtnFramethickness;

		public string DefaultText;
		public string DefaultPALThumbnail;
		public string DefaultNTSCThumbnail;
		public string FontFile;

		/// <summary>
		/// Returns the folder of the executing assembly's first module, which is where Emconfig.xml
		/// is read and written.
		/// </summary>
		public static String GetInstalledPath()
		{
			Module module = Assembly.GetExecutingAssembly().GetModules()[0];
			string fullPath = module.FullyQualifiedName;
			string Path = System.IO.Path.GetDirectoryName(fullPath);
			return Path;
		}

		/// <summary>
		/// Returns true when reading finishes without an exception; absent or unknown elements
		/// leave their fields unchanged, and element order in the file does not matter.
		/// </summary>
		public bool Open()
		{
            XPathNavigator iter;
			try
			{
			    string strFile = Path.Combine(GetInstalledPath(), "Emconfig.xml");
			    // Open the file as an XPath Document
                XPathDocument doc = new XPathDocument(strFile);
				XPathNavigator nav;
				// create the iterator
				nav= doc.CreateNavigator();
				nav.MoveToRoot();
				// Lands on the first top-level node; the check below skips anything that is not an
				// element, such as a leading comment.
				nav.MoveToFirstChild();
					
				do
				{
					
					if (nav.NodeType==XPathNodeType.Element)
					{
						if (nav.HasChildren)
						{
							nav.MoveToFirstChild();
							do
							{
								string name = nav.Name;
                                switch (name)
                                {
                                    case "Safetyzone":
                                        if (nav.HasChildren)
                                        {
                                            nav.MoveToFirstChild();
                                            do
                                            {
                                                switch (nav.Name)
                                                {
                                                    case "Left":
                                                        // Value is the element's text, so a Left element
                                                        // holding 40 sets dxLeft to 40; empty or non-integer
                                                        // text throws and sends control to the catch.
                                                        SafetyZone.dxLeft = Convert.ToInt32(nav.Value);
                                                        break;
                                                    case "Right":
                                                        SafetyZone.dxRight = Convert.ToInt32(nav.Value);
                                                        break;
                                                    case "Top":
                                                        SafetyZone.dyTop = Convert.ToInt32(nav.Value);
                                                        break;
                                                    case "Bottom":
                                                        SafetyZone.dyBottom = Convert.ToInt32(nav.Value);
                                                        break;
                                                }
                                            }
                                            while (nav.MoveToNext());
                                            // Returns from the safe-zone children to Safetyzone
                                            // itself, so the enclosing MoveToNext continues with
                                            // its siblings instead of the nested elements.
                                            nav.MoveToParent();
                                        }
                                        break;
                                    // Integers are stored without a range check; a value that
                                    // fails to parse stops reading, and fields set before it keep
                                    // their new values.
                                    case "JPEGQuality":                 JPEGQuality = Convert.ToInt32(nav.Value);               break;
                                    case "SafetyzoneColor":             SafetyZoneColor = Convert.ToInt32(nav.Value);           break;
                                    case "IPAddress":                   IPAddress = nav.Value;                                  break;
                                    case "DefaultBkGndColor":           DefaultBkGndColor = nav.Value;                          break;
                                    case "DefaultText":                 DefaultText = nav.Value;                                break;
                                    case "FontFile":                    FontFile = nav.Value;                                   break;
                                    case "ResourceFile":                ResourceFile = nav.Value;                               break;
                                    case "NavBtnFramethickness":        NavBtnFramethickness = Convert.ToInt32(nav.Value);      break;
                                    case "DefaultPALThumbnail":         DefaultPALThumbnail = nav.Value;                        break;
                                    case "DefaultNTSCThumbnail":        DefaultNTSCThumbnail = nav.Value;                       break;
                                    case "DefaultTemplateFolder":       DefaultTemplateFolder = nav.Value;                      break;
                                    case "BackgroundFolder":            BackgroundFolder = nav.Value;                           break;
                                    case "PageBackgroundFolder":        PageBackgroundFolder = nav.Value;                       break;
                                    case "TextBackgroundFolder":        TextBackgroundFolder = nav.Value;                       break;
                                    case "NavButtonsFolder":            NavButtonsFolder = nav.Value;                           break;
                                    case "HighlightFolder":             HighlightFolder = nav.Value;                            break;
                                    case "NavBtnHighlightFolder":       NavBtnHighlightFolder = nav.Value;                      break;
                                    case "playbackBtnHighlightFolder":  playbackBtnHighlightFolder = nav.Value;                 break;
                                    case "VideoType":                   VideoType = nav.Value;                                  break;
                                }
                            }
							while (nav.MoveToNext());
						}
					}
				}
				while (nav.MoveToNext());
				return true;
			}
			catch(Exception ex)
			{
				// A missing file, malformed XML or a bad number all end here, and the caller gets
				// false instead of an exception.
				EmMainWindow.WriteTrace(ex.Message+ex.StackTrace+"  Configuration: Open failed");
				return false;
			}
		}

		/// <summary>
		/// Rewrites the file with all fields; the write order need not match any read order,
		/// because Open matches elements by name.
		/// </summary>
		public bool Save()
		{
			try
			{
				string strFile = Path.Combine(GetInstalledPath(), "Emconfig.xml");
				XmlTextWriter xtw=null;
				// Creating the writer replaces any existing file at this path.
				xtw = new XmlTextWriter(strFile,System.Text.Encoding.UTF8);
				xtw.Formatting=Formatting.Indented;
				xtw.Indentation=4;
				xtw.WriteStartDocument();
				// Open does not check this root name; it reads the children of whatever top-level
				// element it finds.
				xtw.WriteStartElement("Configuration");
				xtw.WriteElementString("JPEGQuality",JPEGQuality.ToString());
				xtw.WriteElementString("SafetyzoneColor",SafetyZoneColor.ToString());
				// A null string is written as an empty element, which Open later reads back as an
				// empty string rather than null.
				xtw.WriteElementString("VideoType",this.VideoType);
				xtw.WriteElementString("DefaultBkGndColor",DefaultBkGndColor);

				// Nested the same way Open expects, with one child for each edge of the safe zone.
				xtw.WriteStartElement("Safetyzone");
				xtw.WriteElementString("Left",SafetyZone.dxLeft.ToString());
				xtw.WriteElementString("Right",SafetyZone.dxRight.ToString());
				xtw.WriteElementString("Top",SafetyZone.dyTop.ToString());
				xtw.WriteElementString("Bottom",SafetyZone.dyBottom.ToString());
				xtw.WriteEndElement();
				
				xtw.WriteElementString("IPAddress",IPAddress);
				xtw.WriteElementString("DefaultTemplateFolder",DefaultTemplateFolder);
				xtw.WriteElementString("BackgroundFolder",BackgroundFolder);
				xtw.WriteElementString("PageBackgroundFolder",PageBackgroundFolder);
				xtw.WriteElementString("TextBackgroundFolder",TextBackgroundFolder);
				xtw.WriteElementString("NavButtonsFolder",NavButtonsFolder);
				xtw.WriteElementString("HighlightFolder",HighlightFolder);
				xtw.WriteElementString("NavBtnHighlightFolder",NavBtnHighlightFolder);
				xtw.WriteElementString("playbackBtnHighlightFolder",playbackBtnHighlightFolder);
				xtw.WriteElementString("DefaultText",DefaultText);
				xtw.WriteElementString("DefaultPALThumbnail",DefaultPALThumbnail);
				xtw.WriteElementString("DefaultNTSCThumbnail",DefaultNTSCThumbnail);
				xtw.WriteElementString("FontFile",FontFile);
				xtw.WriteElementString("ResourceFile",ResourceFile);
				xtw.WriteElementString("NavBtnFramethickness",NavBtnFramethickness.ToString());
				
				
				// Closes the still-open Configuration element; Close then flushes the writer and
				// releases the file.
				xtw.WriteEndDocument();
				xtw.Close();
				return true;

			}
			catch(Exception ex)
			{
				// Save failures are traced the same way as in Open and reported as false.
				EmMainWindow.WriteTrace(ex.Message+ex.StackTrace+"  Configuration: Save failed");
				return false;
			}
		}
    }
}
