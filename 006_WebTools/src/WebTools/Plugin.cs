/*
 * Connects the WebTools functions to the PlainEditNet host editor. PluginCmd answers the host's
 * fixed queries for identity, version and description, and reports which events the plugin
 * handles. EventHandler receives those events. Initialize prepares the helpers and loads settings,
 * and Dispose saves them. AddMenuItems builds the menu tree, MenuOpening sets which items are
 * visible or enabled, and MenuItemClicked maps each item ID to an HlpMain routine, a dialog or an
 * APIWrapper call. MenuOpening calls through the stored host reference, so the host must be
 * assigned before that event arrives.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using PlainEditNetAPI;


namespace WebTools
{
    public class Plugin : IPlugin
    {
        /// <summary>
        /// The setter stores the host both here and in APIWrapper's static field, so the wrapper
        /// helpers and the direct AppCmd calls below reach the same host object.
        /// </summary>
        public IPlainEditNet PlainEditNet
        {
            get
            {
                return privPlainEditNet;
            }
            set
            {
                privPlainEditNet = value;
                APIWrapper.pubPlainEditNet = value;
            }
        }


        /// <summary>
        /// Handed to APIWrapper at Initialize, returned for the UniqueID query, and passed as the
        /// owner in every AppCmd menu call.
        /// </summary>
        private const string PluginUniqueID = "GaijinWebTools";

        public IPlainEditNet privPlainEditNet = null;
        private FileVersionInfo privFVI = null;


        public Plugin()
        {
        }



        /// <summary>
        /// Metadata IDs return fixed strings, and the listed event IDs return true. Any other ID
        /// falls out of the switch and gets null.
        /// </summary>
        public object PluginCmd(int FunctionId, params object[] oList)
        {
            switch (FunctionId) 
            { 
                case PluginUtils.PlugInfo.UniqueID:
                    return PluginUniqueID;
                case PluginUtils.PlugInfo.Name: 
                    return "WebTools"; 
                case PluginUtils.PlugInfo.Version: 
                    if (privFVI != null) 
                    { 
                        try { return privFVI.FileVersion; } 
                        catch { return "0.0.0.0"; } 
                    } 
                    else 
                        return "0.0.0.0";
                case PluginUtils.PlugInfo.Description: 
                    return "The WebTools plug-in provides various web-related text conversion functions."; 
                case PluginUtils.PlugInfo.Author: 
                    return "Jan Novak"; 
                case PluginUtils.PlugInfo.EMail: 
                    return "contact@plugin-author.example"; 
                case PluginUtils.PlugInfo.Website: 
                    return "http://www.plugin-author.example/"; 
                case PluginUtils.PlugEvent.Initialize: 
                    return true; 
                case PluginUtils.PlugEvent.Dispose: 
                    return true; 
                case PluginUtils.PlugEvent.AddMenuItems: 
                    return true; 
                case PluginUtils.PlugEvent.MenuOpening: 
                    return true; 
            }

            return null;
        }


        /// <summary>
        /// Returns OK for every event except a failed Initialize, which returns Error.
        /// </summary>
        public object EventHandler(int EventId, params object[] oList)
        {
            int Nr;
            string SelText, FileName, FileTitle;
            ColorDialog CLD;
            formMetaTagGen Frm;



            switch (EventId)
            {
                case PluginUtils.PlugEvent.Initialize:
                    APIWrapper.pubUniqueTestID = PluginUniqueID;
                    // The version comes from the file the executing plugin assembly was loaded
                    // from.
                    privFVI = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                    // Settings are loaded only after HlpMain.Initialize succeeds. On failure the
                    // event reports Error and LoadSettings is skipped.
                    if (!HlpMain.Initialize()) {
                        return PluginUtils.EventResult.Error;
                    }

                    HlpMain.LoadSettings();
                    
                    return PluginUtils.EventResult.OK;

                case PluginUtils.PlugEvent.Dispose:
					// Settings are written back at shutdown, pairing with LoadSettings in
					// Initialize.
					HlpMain.SaveSettings();
                    return PluginUtils.EventResult.OK;
                
                case PluginUtils.PlugEvent.AddMenuItems:
                    // The arguments are the text, the item ID and the parent ID. Item 100 with
                    // parent -1 is the root, group items 1000, 2000 and 7000 are parents of their
                    // sub-entries, and the leaf IDs match the cases under MenuItemClicked.
                    APIWrapper.AddMenuItem("WebTools", 100, -1);
                    APIWrapper.AddMenuItem("Replace e-mail addresses", 1000, 100);
                    APIWrapper.AddMenuItem("Format: xxxx@xxxxxx.xxx", 1001, 1000);
                    APIWrapper.AddMenuItem("Format: XXXX@XXXXXX.XXX", 1002, 1000);
                    APIWrapper.AddMenuItem("Format: name [AT] domain [DOT] tld", 1003, 1000);
                    APIWrapper.AddMenuItem("Format: name [at] domain [dot] tld", 1004, 1000);
                    APIWrapper.AddMenuItem("Format: name[AT]domain[DOT]tld", 1005, 1000);
                    APIWrapper.AddMenuItem("Format: name[at]domain[dot]tld", 1006, 1000);
                    APIWrapper.AddMenuItem("Extract", 2000, 100);
                    APIWrapper.AddMenuItem("E-mail addresses", 2001, 2000);
                    APIWrapper.AddMenuItem("Web addresses (URLs)", 2002, 2000);
                    APIWrapper.AddMenuItem("-", 101, 100);
                    APIWrapper.AddMenuItem("Send file as attachment", 5000, 100);
                    APIWrapper.AddMenuItem("-", 102, 100);
                    APIWrapper.AddMenuItem("Insert HTML color...", 3000, 100);
					APIWrapper.AddMenuItem("Insert file as Base64 data attribute...", 8000, 100);
                    APIWrapper.AddMenuItem("Create tag from selection", 4000, 100);
                    APIWrapper.AddMenuItem("-", 103, 100);
                    APIWrapper.AddMenuItem("XML tools", 7000, 100);
                    APIWrapper.AddMenuItem("Validate XML document", 7001, 7000);
                    APIWrapper.AddMenuItem("Format XML document", 7002, 7000);
                    APIWrapper.AddMenuItem("-", 104, 100);
                    APIWrapper.AddMenuItem("Meta-Tag Generator...", 6000, 100);
                    break; 
	
				case PluginUtils.PlugEvent.MenuOpening:
					// oList[0] names the menu being opened. For 0 the root item 100 is shown or
					// hidden, and for 100 its children are enabled or disabled.
					Nr = Convert.ToInt32(oList[0]);
					switch (Nr)
					{
						case 0:
							// The whole WebTools menu is shown only while at least one document
							// is open.
							privPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemVisible, PluginUniqueID, 100, APIWrapper.DocCount() > 0);
							break;

						case 100:
							// Item 4000 needs a non-empty selection to build a tag from. Item 5000
							// needs a saved document, because it attaches the file from disk.
							privPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemEnabled, PluginUniqueID, 4000, APIWrapper.GetSelLength() > 0);
							privPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemEnabled, PluginUniqueID, 5000, APIWrapper.GetDocInfoIsSaved());
							break;
					}
					break; 
	 
				case PluginUtils.PlugEvent.MenuItemClicked:
					// DocCount >= 1
					if (APIWrapper.DocCount() >= 1) { 
						// The clicked item ID arrives in oList[0]. IDs with no case below are
						// ignored, and OK is still returned.
						Nr = Convert.ToInt32(oList[0]);
						switch (Nr)
						{
							case 1001:
								// Items 1001 to 1006 pass 1 to 6, choosing one of the six
								// replacement formats listed in the menu.
								HlpMain.ReplaceEMailAddrs(1); 
								break; 
							
							case 1002:
								HlpMain.ReplaceEMailAddrs(2);
								break; 
							 
							case 1003:
								HlpMain.ReplaceEMailAddrs(3);
								break; 
							 
							case 1004:
								HlpMain.ReplaceEMailAddrs(4);
								break; 
							 
							case 1005:
								HlpMain.ReplaceEMailAddrs(5);
								break; 
							 
							case 1006:
								HlpMain.ReplaceEMailAddrs(6);
								break; 
							 
							case 2001:
								HlpMain.ExtractEMailAddrs();
								break; 
							 
							case 2002:
								HlpMain.ExtractWebAddrs();
								break; 
							 
							case 3000:
							    CLD = new ColorDialog(); 
							    CLD.FullOpen = true; 
							    CLD.AnyColor = true; 
							    if (CLD.ShowDialog() == DialogResult.OK) {
							        // Each channel becomes two lowercase hex digits, so R=255,
							        // G=128, B=0 inserts "#ff8000".
							        APIWrapper.InsertTag("#" + CLD.Color.R.ToString("x2") + 
							                              CLD.Color.G.ToString("x2") + 
                                                          CLD.Color.B.ToString("x2"), "", ""); 
				                }
								// The dialog is disposed whether it was accepted or cancelled.
								CLD.Dispose();
								break; 
							 
							case 4000:
								SelText = APIWrapper.GetSelText();
								if (SelText.Length > 0) { 
    							    // The selection opens the tag and its first word closes it, so
    							    // "a href=x" gives "<a href=x>" and "</a>".
    							    APIWrapper.InsertTag("<" + SelText + ">", "", "</" + SelText.Split(' ')[0] + ">"); 
    							}
								break; 
							 
							case 5000:
							    FileName = APIWrapper.GetDocInfoFileName(); 
    						    FileTitle = APIWrapper.GetDocInfoFileTitle();
    						    // The saved state is checked again at click time. Any exception
    						    // from the mail call is swallowed, so a missing or failing mail
    						    // client does not reach the host.
    						    if (APIWrapper.GetDocInfoIsSaved()) {
							        try { 
							        	var MapiMail = new MAPI(); 
                                    	MapiMail.AddAttachment(FileName); 
                                        // The body names the attached file by its title. The first
                                        // argument is left empty.
                                        MapiMail.SendMailPopup("", "\r\n\r\nAttachment: " + FileTitle + "\r\n"); 
							        }
							        catch { } 
							    } 
								 
								break; 
							 
							case 6000:
							    // Only an OK result inserts the generated text, read from
							    // pub_MetaTagsText. The form is disposed in both cases.
							    Frm = new formMetaTagGen(); 
							    if (Frm.ShowDialog() == DialogResult.OK) {
							        APIWrapper.InsertTag(Frm.pub_MetaTagsText, null, ""); 
    						    } 
    						    Frm.Dispose();
								break; 
							 
							case 7001:
							    // Validation and formatting both receive the full document text
							    // together with its title and file name.
							    HlpMain.ValidateXMLDocument(APIWrapper.GetText(), APIWrapper.GetDocInfoFileTitle(), APIWrapper.GetDocInfoFileName());
                                break; 
							 
							case 7002:
							    HlpMain.FormatXMLDocument(APIWrapper.GetText(), APIWrapper.GetDocInfoFileTitle(), APIWrapper.GetDocInfoFileName()); 
								break; 
							 
							case 8000:
							    HlpMain.InsertFileAsBase64DataAttribute(); 
								break;
						} 
					} 
					break; 
			} 

	        // AddMenuItems, MenuOpening, MenuItemClicked and any unlisted event all end here with
	        // OK.
	        return PluginUtils.EventResult.OK; 
		}
    }
 }
