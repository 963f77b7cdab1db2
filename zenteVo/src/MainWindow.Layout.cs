/*
 * Builds the main window's whole element tree in code. Each element lives in a field created by
 * its initializer. InitializeComponent attaches the event handlers, nests the fields into
 * containers through the small helpers at the end, and places the result in a three-row,
 * two-column Grid that becomes the window's Content. It then sets each element's starting
 * visibility, brushes and captions. The helpers return the panel they fill, so one nested call
 * describes a whole block of the layout, and the order of children decides which overlapping
 * element draws on top.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using zenteVo.Customtool;

namespace zenteVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set to the window itself as the first step of InitializeComponent, so it is null until
        /// that call; the Loaded handler is attached through it.
        /// </summary>
        internal MainWindow @this;
        /// <summary>
        /// Its Storyboard has no children when the window is built, and InitializeComponent does
        /// not place this object in the element tree.
        /// </summary>
        internal BeginStoryboard CloseSidemenu_BeginStoryboard = new BeginStoryboard { Storyboard = new Storyboard() };
        /// <summary>
        /// Every field is created by its initializer before any constructor body runs, so none is
        /// null here. InitializeComponent puts each one into its container in the window.
        /// </summary>
        internal Grid menu = new Grid();
        /// <summary>
        /// Each of the five menu entries is a horizontal StackPanel made by Across: its image, then
        /// its caption label, which is given white text. Each entry gets its own brush, so
        /// animating one entry's colour leaves the others unchanged.
        /// </summary>
        internal StackPanel optimize1 = new StackPanel();
        internal Image image1 = new Image();
        internal Label dash4 = new Label();
        internal StackPanel OneClickOptimize = new StackPanel();
        internal Image image11 = new Image();
        internal Label dash41 = new Label();
        internal StackPanel BrowserCleaner = new StackPanel();
        internal Image image12 = new Image();
        internal Label dash42 = new Label();
        internal StackPanel RegistryCleaner = new StackPanel();
        internal Image image13 = new Image();
        internal Label dash43 = new Label();
        internal StackPanel Protect = new StackPanel();
        internal Image image14 = new Image();
        internal Label dash44 = new Label();
        /// <summary>
        /// Last item in the menu's vertical stack, under the five entries; its caption is set to
        /// "Activate" at the end of InitializeComponent.
        /// </summary>
        internal Button Activate = new Button();
        /// <summary>
        /// Shares one cell of the page Grid with optimizepanel and main. It gets no children here
        /// and stays visible; main is added after it, so main draws over it.
        /// </summary>
        internal Grid mainload = new Grid();
        /// <summary>
        /// Starts Hidden. It stacks the status image and texts, the optimize button, and a
        /// four-column UniformGrid of cards and check boxes.
        /// </summary>
        internal Grid optimizepanel = new Grid();
        internal Image statusimg = new Image();
        internal TextBlock statusopti = new TextBlock();
        internal TextBlock optimizestatus = new TextBlock();
        internal Button optimize = new Button();
        /// <summary>
        /// The UniformGrid gets 16 children in 4 columns, so it has 4 rows: ui1 to ui4, the first
        /// four check boxes, ui5 to ui8, then the last four. Each box therefore sits under the card
        /// in its column. For example, cheSearchFile31 is child 6 (counting from 0), which lands in
        /// row 1, column 2, under ui3 (child 2).
        /// </summary>
        internal MediumCard ui1 = new MediumCard();
        internal MediumCard ui2 = new MediumCard();
        internal MediumCard ui3 = new MediumCard();
        internal MediumCard ui4 = new MediumCard();
        /// <summary>
        /// Its Checked and Unchecked events run the same handlers as the side-menu toggle
        /// cheTempFile. The same pairing holds for the other seven boxes of this grid and their
        /// side-menu toggles.
        /// </summary>
        internal CheckBox cheTempFile11 = new CheckBox();
        internal CheckBox cheCacheFile21 = new CheckBox();
        internal CheckBox cheSearchFile31 = new CheckBox();
        internal CheckBox cheLogFile41 = new CheckBox();
        internal MediumCard ui5 = new MediumCard();
        internal MediumCard ui6 = new MediumCard();
        internal MediumCard ui7 = new MediumCard();
        internal MediumCard ui8 = new MediumCard();
        internal CheckBox chePrefetchFile51 = new CheckBox();
        internal CheckBox cheRecentFile61 = new CheckBox();
        internal CheckBox cheErrorFile71 = new CheckBox();
        internal CheckBox cheThumbFile81 = new CheckBox();
        /// <summary>
        /// The dashboard: a vertical StackPanel of the status texts, the three image and caption
        /// pairs, and the two detail views. Its white foreground is inherited by the TextBlocks
        /// inside it.
        /// </summary>
        internal StackPanel main = new StackPanel();
        internal TextBlock txtstatus = new TextBlock();
        internal TextBlock lbllastscan = new TextBlock();
        /// <summary>
        /// This image and an unnamed caption TextBlock share one set of enter, leave and click
        /// handlers, so hovering or clicking either one behaves the same. The caption has no field
        /// and can be reached only through main's Children.
        /// </summary>
        internal Image imgfirst = new Image();
        /// <summary>
        /// Like imgfirst, it shares its enter, leave and click handlers with a caption TextBlock
        /// that has no field. regimg does the same with its own caption.
        /// </summary>
        internal Image mainimg = new Image();
        internal Image regimg = new Image();
        internal CustomTextView detailsystem = new CustomTextView();
        internal CustomTextView1 detailsystem1 = new CustomTextView1();
        /// <summary>
        /// Placed in row 0, spanning both columns. The title bar and the row of entries share its
        /// single cell; the title bar is added first, so the entries draw over it and take their
        /// own clicks.
        /// </summary>
        internal Grid header = new Grid();
        /// <summary>
        /// Holds only a "Home" TextBlock. Its Transparent background lets a click anywhere in the
        /// area reach home_MouseLeftButtonDown_1, not just a click on the text.
        /// </summary>
        internal Grid home = new Grid();
        /// <summary>
        /// The notification control and its count label sit side by side. Each has its own click
        /// handler.
        /// </summary>
        internal Grid mess = new Grid();
        internal Customtool.Notification noti32 = new Customtool.Notification();
        internal Grid Option1 = new Grid();
        internal Button btnLinkShow = new Button();
        internal Grid Option = new Grid();
        internal Button btnLeftMenuShow = new Button();
        internal Label notificationcount1 = new Label();
        /// <summary>
        /// Minimize and close hold only "_" and "X" and get Transparent backgrounds, so the whole
        /// cell takes the click.
        /// </summary>
        internal Grid Minimize = new Grid();
        internal Grid close = new Grid();
        /// <summary>
        /// Placed in row 2, spanning both columns. footer1 holds the link label, the icon and the
        /// day label; Cancle comes after it on the same line.
        /// </summary>
        internal Grid footer = new Grid();
        internal StackPanel footer1 = new StackPanel();
        internal Label website = new Label();
        /// <summary>
        /// Takes MouseDown, not MouseLeftButtonDown, so any mouse button runs numbericon_MouseDown.
        /// The image is loaded from the relative path "Images/numbericon.png" at 24 by 24.
        /// </summary>
        internal Image numbericon = new Image();
        internal Label lblday = new Label();
        internal Button Cancle = new Button();
        /// <summary>
        /// Placed at row 1, column 0, spanning two columns, so it covers the menu and the page
        /// area. TwoColumns gives it an Auto column for mainop. Column 1 holds, in order, the
        /// scan-progress and summary stack, CleenPanel and Finishpanel, all in row 0, so each later
        /// one draws over the earlier ones. It starts Hidden with a white background.
        /// </summary>
        internal Grid scanpanel = new Grid();
        internal Grid mainop = new Grid();
        internal TextBlock status = new TextBlock();
        /// <summary>
        /// One category row, laid out by Across and starting Collapsed, so it takes no space until
        /// shown. Its inner status StackPanel holds the spinner, the file button, the skip button
        /// and the OK control. These start Hidden, which keeps their space, so the row does not
        /// change width when one of them appears.
        /// </summary>
        internal StackPanel tempback = new StackPanel();
        internal Label tempfilecount = new Label();
        internal TextBlock temptotmb = new TextBlock();
        internal TextBlock temptotclen = new TextBlock();
        internal TextBlock temptotUsed = new TextBlock();
        internal StackPanel tempstatus = new StackPanel();
        internal CircleForever tempCircleload = new CircleForever();
        internal Button temptotfile = new Button();
        internal Button tempSkip = new Button();
        internal OKbutton tempok = new OKbutton();
        /// <summary>
        /// Same shape as tempback: count, three totals, an in-use total, then the same four status
        /// controls.
        /// </summary>
        internal StackPanel cache = new StackPanel();
        internal Label Cachefilecount = new Label();
        internal TextBlock Cachetotmb = new TextBlock();
        internal TextBlock Cachetotclen = new TextBlock();
        internal TextBlock CachetotUsed = new TextBlock();
        internal StackPanel Cachestatus = new StackPanel();
        internal CircleForever CacheCircleload = new CircleForever();
        internal Button Cachetotfile = new Button();
        internal Button CacheSkip = new Button();
        internal OKbutton Cacheok = new OKbutton();
        internal StackPanel SearchFile = new StackPanel();
        internal Label Searchfilecount = new Label();
        internal TextBlock Searchtotmb = new TextBlock();
        internal TextBlock Searchtotclen = new TextBlock();
        internal TextBlock SearchtotUsed = new TextBlock();
        internal StackPanel Searchstatus = new StackPanel();
        internal CircleForever SearchCircleload = new CircleForever();
        internal Button Searchtotfile = new Button();
        internal Button SearchSkip = new Button();
        internal OKbutton Searchok = new OKbutton();
        internal StackPanel LogFile = new StackPanel();
        internal Label Logfilecount = new Label();
        internal TextBlock Logtotmb = new TextBlock();
        internal TextBlock Logtotclen = new TextBlock();
        internal TextBlock LogtotUsed = new TextBlock();
        internal StackPanel Logstatus = new StackPanel();
        internal CircleForever LogCircleload = new CircleForever();
        internal Button Logtotfile = new Button();
        internal Button LogSkip = new Button();
        internal OKbutton Logok = new OKbutton();
        internal StackPanel PrefetchFile = new StackPanel();
        internal Label Prefetchfilecount = new Label();
        internal TextBlock Prefetchtotmb = new TextBlock();
        internal TextBlock Prefetchtotclen = new TextBlock();
        internal TextBlock PrefetchtotUsed = new TextBlock();
        internal StackPanel Prefetchstatus = new StackPanel();
        internal CircleForever PrefetchCircleload = new CircleForever();
        internal Button Prefetchtotfile = new Button();
        internal Button PrefetchSkip = new Button();
        internal OKbutton Prefetchok = new OKbutton();
        internal StackPanel RecentFile = new StackPanel();
        internal Label Recentfilecount = new Label();
        internal TextBlock Recenttotmb = new TextBlock();
        internal TextBlock Recenttotclen = new TextBlock();
        internal TextBlock RecenttotUsed = new TextBlock();
        internal StackPanel Recentstatus = new StackPanel();
        internal CircleForever RecentCircleload = new CircleForever();
        internal Button Recenttotfile = new Button();
        internal Button RecentSkip = new Button();
        internal OKbutton Recentok = new OKbutton();
        internal StackPanel ErrorFile = new StackPanel();
        internal Label Errorfilecount = new Label();
        internal TextBlock Errortotmb = new TextBlock();
        internal TextBlock Errortotclen = new TextBlock();
        internal TextBlock ErrortotUsed = new TextBlock();
        internal StackPanel Errorstatus = new StackPanel();
        internal CircleForever ErrorCircleload = new CircleForever();
        internal Button Errortotfile = new Button();
        internal Button ErrorSkip = new Button();
        internal OKbutton Errorok = new OKbutton();
        internal StackPanel ThumbnailFile = new StackPanel();
        internal Label Thumbnailfilecount = new Label();
        internal TextBlock Thumbnailtotmb = new TextBlock();
        internal TextBlock Thumbnailtotclen = new TextBlock();
        internal TextBlock ThumbnailtotUsed = new TextBlock();
        internal StackPanel Thumbnailstatus = new StackPanel();
        internal CircleForever ThumbnailCircleload = new CircleForever();
        internal Button Thumbnailtotfile = new Button();
        internal Button ThumbnailSkip = new Button();
        internal OKbutton Thumbnailok = new OKbutton();
        /// <summary>
        /// Starts Hidden. It stacks the progress circle, the two file texts and a row of ten hidden
        /// stop and skip buttons.
        /// </summary>
        internal Grid scanresult = new Grid();
        internal maincircle maincircle = new maincircle();
        internal TextBlock searchFiletype = new TextBlock();
        internal TextBlock searchFileName = new TextBlock();
        /// <summary>
        /// Stop runs stop_Click_1, and stopskip to Thumbnailskip each run their own skip handler.
        /// Stopsub runs Stopsub_Click_1. All start Hidden.
        /// </summary>
        internal Button Stop = new Button();
        internal Button stopskip = new Button();
        internal Button Cacheskip = new Button();
        internal Button Searchskip = new Button();
        internal Button Logskip = new Button();
        internal Button Prefetchskip = new Button();
        internal Button Recentskip = new Button();
        internal Button Errorskip = new Button();
        internal Button Thumbnailskip = new Button();
        internal Button Stopsub = new Button();
        /// <summary>
        /// Starts Hidden. Top to bottom it holds the total item count, the result cards, the file
        /// lists, the Back and Fix row, and backpanel.
        /// </summary>
        internal Grid Summarypanel = new Grid();
        internal Grid panelres1244 = new Grid();
        internal TextBlock totitem = new TextBlock();
        /// <summary>
        /// Holds a two-column UniformGrid of the eight result cards, so when all eight show they
        /// fill four rows of two, starting with tempresult and cacheresult.
        /// </summary>
        internal Grid panelres123 = new Grid();
        /// <summary>
        /// tempresult takes the bubbling MouseLeftButtonDown, which runs after its inner elements
        /// and not at all if one of them marks the event handled. The other seven cards take the
        /// tunnelling Preview event, which runs before their inner elements.
        /// </summary>
        internal CustomResult tempresult = new CustomResult();
        internal CustomResult cacheresult = new CustomResult();
        internal CustomResult searchresult = new CustomResult();
        internal CustomResult logresult = new CustomResult();
        internal CustomResult Prefetchresult = new CustomResult();
        internal CustomResult recentresult = new CustomResult();
        internal CustomResult errorresult = new CustomResult();
        internal CustomResult thumbnialresult = new CustomResult();
        /// <summary>
        /// Collapsed at start. It stacks the file-type heading over the eight category list boxes,
        /// each also collapsed and capped at a MaxHeight of 200.
        /// </summary>
        internal Grid panelitemlist = new Grid();
        internal TextBlock filetype = new TextBlock();
        internal ListBox listBoxtemp = new ListBox();
        internal ListBox listBoxcacheresult = new ListBox();
        internal ListBox listBoxsearchresult = new ListBox();
        internal ListBox listBoxlogresult = new ListBox();
        internal ListBox listBoxPrefetchresult = new ListBox();
        internal ListBox listBoxrecentresult = new ListBox();
        internal ListBox listBoxerrorresult = new ListBox();
        internal ListBox listBoxthumbnialresult = new ListBox();
        internal Button Back = new Button();
        internal Button Fix = new Button();
        /// <summary>
        /// Collapsed at start; its only child, Backitem, runs btnbackPanel_Click_1.
        /// </summary>
        internal StackPanel backpanel = new StackPanel();
        internal Button Backitem = new Button();
        /// <summary>
        /// Column 1 of scanpanel, over the progress stack. It starts Hidden and holds the
        /// clean-progress circle, the texts and CleenStop.
        /// </summary>
        internal Grid CleenPanel = new Grid();
        internal maincircle maincircle1 = new maincircle();
        internal TextBlock CleenFiletype = new TextBlock();
        internal TextBlock totalfileSize = new TextBlock();
        internal TextBlock CleenFileName = new TextBlock();
        internal Button CleenStop = new Button();
        /// <summary>
        /// Collapsed at start and added last to column 1, so when shown it draws over the progress
        /// stack and CleenPanel.
        /// </summary>
        internal Grid Finishpanel = new Grid();
        internal TextBlock totitem1 = new TextBlock();
        internal TextBlock totitem2 = new TextBlock();
        internal TextBlock totSize = new TextBlock();
        /// <summary>
        /// A vertical StackPanel of the eight per-category results for the finish view, all
        /// collapsed at start; each card has its own Preview click handler.
        /// </summary>
        internal StackPanel cleenresultall = new StackPanel();
        internal CustomResult2 tempresult1 = new CustomResult2();
        internal CustomResult2 cacheresult1 = new CustomResult2();
        internal CustomResult2 searchresult1 = new CustomResult2();
        internal CustomResult2 logresult1 = new CustomResult2();
        internal CustomResult2 Prefetchresult1 = new CustomResult2();
        internal CustomResult2 recentresult1 = new CustomResult2();
        internal CustomResult2 errorresult1 = new CustomResult2();
        internal CustomResult2 thumbnialresult1 = new CustomResult2();
        /// <summary>
        /// Holds only useditemmess and starts Collapsed.
        /// </summary>
        internal Grid notfix = new Grid();
        internal TextBlock useditemmess = new TextBlock();
        internal Button Finish = new Button();
        /// <summary>
        /// The in-use file view: a heading, eight collapsed list boxes, then backpanel1 with
        /// Backitem1, all under Finish in Finishpanel.
        /// </summary>
        internal Grid usedpanelitemlist = new Grid();
        internal TextBlock usedfiletype = new TextBlock();
        internal ListBox listBoxtemp1 = new ListBox();
        internal ListBox listBoxcacheresult1 = new ListBox();
        internal ListBox listBoxsearchresult1 = new ListBox();
        internal ListBox listBoxlogresult1 = new ListBox();
        internal ListBox listBoxPrefetchresult1 = new ListBox();
        internal ListBox listBoxrecentresult1 = new ListBox();
        internal ListBox listBoxerrorresult1 = new ListBox();
        internal ListBox listBoxthumbnialresult1 = new ListBox();
        internal StackPanel backpanel1 = new StackPanel();
        internal Button Backitem1 = new Button();
        /// <summary>
        /// Built like scanpanel, in the same layout cell, and added after it, so when both are
        /// visible it draws over it. It starts Hidden with a white background.
        /// </summary>
        internal Grid Browserscanpanel = new Grid();
        internal Grid mainopBrowser = new Grid();
        internal TextBlock Browserstatus = new TextBlock();
        /// <summary>
        /// The four browser rows stay visible at start, unlike the category rows. The Chrome row's
        /// spinner starts Collapsed, while the other three rows' spinners start Hidden.
        /// </summary>
        internal StackPanel Chrome = new StackPanel();
        internal Label Chromefilecount = new Label();
        internal TextBlock Chrometotmb = new TextBlock();
        internal TextBlock Chrometotclen = new TextBlock();
        internal StackPanel Chromestatus = new StackPanel();
        internal CircleForever ChromeCircleload = new CircleForever();
        internal Button Chrometotfile = new Button();
        internal Button ChromeSkip = new Button();
        internal OKbutton Chromeok = new OKbutton();
        internal StackPanel internet = new StackPanel();
        internal Label internetfilecount = new Label();
        internal TextBlock internettotmb = new TextBlock();
        internal TextBlock internettotclen = new TextBlock();
        /// <summary>
        /// Only the internet row has this extra text, which sits before its status controls.
        /// </summary>
        internal TextBlock allsta = new TextBlock();
        internal StackPanel internetstatus = new StackPanel();
        internal CircleForever internetCircleload = new CircleForever();
        internal Button internettotfile = new Button();
        internal Button internetSkip = new Button();
        internal OKbutton internetok = new OKbutton();
        internal StackPanel FirefoxFile = new StackPanel();
        internal Label Firefoxfilecount = new Label();
        internal TextBlock Firefoxtotmb = new TextBlock();
        internal TextBlock Firefoxtotclen = new TextBlock();
        internal StackPanel Firefoxstatus = new StackPanel();
        internal CircleForever FirefoxCircleload = new CircleForever();
        internal Button Firefoxtotfile = new Button();
        internal Button FirefoxSkip = new Button();
        internal OKbutton Firefoxok = new OKbutton();
        internal StackPanel OperaFile = new StackPanel();
        internal Label Operafilecount = new Label();
        internal TextBlock Operatotmb = new TextBlock();
        internal TextBlock Operatotclen = new TextBlock();
        internal StackPanel Operastatus = new StackPanel();
        internal CircleForever OperaCircleload = new CircleForever();
        internal Button Operatotfile = new Button();
        internal Button OperaSkip = new Button();
        internal OKbutton Operaok = new OKbutton();
        /// <summary>
        /// Starts Hidden. AllStop runs stopAll_Click_1, and the four skip buttons run their own
        /// handlers; Explorerskip runs stopbuttoninternet_Click_1.
        /// </summary>
        internal Grid Browserscanresult = new Grid();
        internal maincircle Browsermaincircle = new maincircle();
        internal TextBlock BrowsersearchFiletype = new TextBlock();
        internal TextBlock BrowsersearchFileName = new TextBlock();
        internal Button AllStop = new Button();
        internal Button Chromeskip = new Button();
        internal Button Explorerskip = new Button();
        internal Button Firefoxskip = new Button();
        internal Button Operaskip = new Button();
        /// <summary>
        /// Collapsed at start. Chromeresult, Explorerresult and Firefoxresult start Hidden and keep
        /// their space; Operaresult starts Collapsed.
        /// </summary>
        internal Grid BrowserSummarypanel = new Grid();
        internal TextBlock Browsertotitem = new TextBlock();
        internal CustomResult Chromeresult = new CustomResult();
        internal CustomResult Explorerresult = new CustomResult();
        internal CustomResult Firefoxresult = new CustomResult();
        internal CustomResult Operaresult = new CustomResult();
        /// <summary>
        /// The four browser list boxes share one cell of an inner Grid. They overlap, and a later
        /// one draws over an earlier one, so only one is meant to be visible at a time; all start
        /// Hidden.
        /// </summary>
        internal Grid browseritem = new Grid();
        internal TextBlock filebrowertype = new TextBlock();
        internal ListBox listBoxChorm = new ListBox();
        internal ListBox listBoxEdge = new ListBox();
        internal ListBox listBoxfirefox = new ListBox();
        internal ListBox listBoxopera = new ListBox();
        internal Button BrowserBack = new Button();
        internal Button BrowserFix = new Button();
        internal StackPanel backbrowserpanel = new StackPanel();
        internal Button backbrowserbtn = new Button();
        /// <summary>
        /// Collapsed at start, as is its BrowserCleenStop button.
        /// </summary>
        internal Grid BrowserCleenPanel = new Grid();
        internal maincircle Browsermaincircle1 = new maincircle();
        internal TextBlock BrowserCleenFiletype = new TextBlock();
        internal TextBlock BrowserCleenFileName = new TextBlock();
        internal Button BrowserCleenStop = new Button();
        /// <summary>
        /// Starts Hidden. It stacks the item count, the scrolling browserresult, Browsernotfix and
        /// BrowserFinish.
        /// </summary>
        internal Grid BrowserFinishpanel = new Grid();
        internal TextBlock Browsertotitem1 = new TextBlock();
        /// <summary>
        /// Its content is a vertical stack of the four per-browser results. A ScrollViewer takes a
        /// single Content, so the stack is set directly instead of through Hold.
        /// </summary>
        internal ScrollViewer browserresult = new ScrollViewer();
        internal CustomResult2 Chromeresult1 = new CustomResult2();
        internal CustomResult2 Explorerresult1 = new CustomResult2();
        internal CustomResult2 Firefoxresult1 = new CustomResult2();
        internal CustomResult2 Operaresult1 = new CustomResult2();
        /// <summary>
        /// Gets no children here and starts Collapsed.
        /// </summary>
        internal Grid Browsernotfix = new Grid();
        internal Button BrowserFinish = new Button();
        /// <summary>
        /// First of the twelve overlays added after the pages. Each spans all three rows and both
        /// columns, in the order listed, so a later overlay covers an earlier one. Its dim fill is
        /// black at alpha 0x99 in #AARRGGBB form, which lets the window show through.
        /// </summary>
        internal Border shadow = new Border();
        /// <summary>
        /// Dim cover added just before pnlLeftMenu, so the side menu draws above it. Both start
        /// Hidden.
        /// </summary>
        internal Rectangle rectangle = new Rectangle();
        /// <summary>
        /// A Canvas holding only border. Its child has no Canvas.Left or Canvas.Top set, so it sits
        /// at the Canvas's top-left corner.
        /// </summary>
        internal Canvas pnlLeftMenu = new Canvas();
        /// <summary>
        /// White with 10 of padding. Its child lays out, side by side, the vertical list of
        /// side-menu entries and the three bordered groups of settings.
        /// </summary>
        internal Border border = new Border();
        internal StackPanel leftmenuclose = new StackPanel();
        internal TextBlock txtusername = new TextBlock();
        /// <summary>
        /// The edit text box and the Save and Back buttons start Hidden, while txtusername and
        /// btnEdit stay visible.
        /// </summary>
        internal TextBox txtxusername = new TextBox();
        internal CustomImagesButtom btnEdit = new CustomImagesButtom();
        internal CustomImagesButtom btnsave = new CustomImagesButtom();
        internal CustomImagesButtom btnBack = new CustomImagesButtom();
        internal TextBlock sidemenuday = new TextBlock();
        /// <summary>
        /// Custom buttons that each run their own Preview click handler. Their captions are set
        /// through Content, which the caption loop reaches by casting to ContentControl.
        /// </summary>
        internal CustomButton uc = new CustomButton();
        internal CustomButton uc4 = new CustomButton();
        internal CustomButton uc1 = new CustomButton();
        internal CustomButton uc2 = new CustomButton();
        internal CustomButton uc3 = new CustomButton();
        internal CustomButton uc5 = new CustomButton();
        internal CustomButton uc6 = new CustomButton();
        internal CustomButton pro1 = new CustomButton();
        internal CustomButton pro2 = new CustomButton();
        /// <summary>
        /// Holds the six notification and startup check boxes. startup's handlers are the trayicon
        /// ones.
        /// </summary>
        internal Border ClearButtonBorder = new Border();
        internal CheckBox startup = new CheckBox();
        internal CheckBox warning = new CheckBox();
        internal CheckBox optimizescan = new CheckBox();
        internal CheckBox optimizeFix = new CheckBox();
        internal CheckBox Browserscan = new CheckBox();
        internal CheckBox Browserfix = new CheckBox();
        /// <summary>
        /// Holds the eight cleaning toggles whose handlers are shared with the optimize page's
        /// check boxes.
        /// </summary>
        internal Border ClearButtonBorder1 = new Border();
        internal ToggleButton cheTempFile = new ToggleButton();
        internal ToggleButton cheCacheFile2 = new ToggleButton();
        internal ToggleButton cheSearchFile3 = new ToggleButton();
        internal ToggleButton cheLogFile4 = new ToggleButton();
        internal ToggleButton chePrefetchFile5 = new ToggleButton();
        internal ToggleButton cheRecentFile6 = new ToggleButton();
        internal ToggleButton cheErrorFile7 = new ToggleButton();
        internal ToggleButton cheThumbFile8 = new ToggleButton();
        /// <summary>
        /// Holds ten toggles, each with its own pair of Checked and Unchecked handlers.
        /// </summary>
        internal Border ClearButtonBorder12 = new Border();
        internal ToggleButton cheControlFile12 = new ToggleButton();
        internal ToggleButton cheLogFile16 = new ToggleButton();
        internal ToggleButton cheLogFile17 = new ToggleButton();
        internal ToggleButton cheLogFile18 = new ToggleButton();
        internal ToggleButton cheLogFile181 = new ToggleButton();
        internal ToggleButton cheLogFile121 = new ToggleButton();
        internal ToggleButton cheLogFile161 = new ToggleButton();
        internal ToggleButton cheLogFile171 = new ToggleButton();
        internal ToggleButton cheLogFile1813 = new ToggleButton();
        internal ToggleButton cheLogFile1811 = new ToggleButton();
        /// <summary>
        /// Dim cover for the notification panel. It is added just before pnlLeftnoti and starts
        /// Hidden.
        /// </summary>
        internal Rectangle rectanglenoti = new Rectangle();
        internal Canvas pnlLeftnoti = new Canvas();
        internal Border bordernoti = new Border();
        internal StackPanel leftnoticlose = new StackPanel();
        /// <summary>
        /// Stays visible at start and gets no children here. It sits above messlist, which starts
        /// Hidden.
        /// </summary>
        internal Grid notinotfound = new Grid();
        internal Grid messlist = new Grid();
        internal ListBox listbox1 = new ListBox();
        /// <summary>
        /// Placed last in the notification panel, under messlist, and capped at a MaxHeight of 200
        /// like listbox1.
        /// </summary>
        internal ListBox logfilelist = new ListBox();
        /// <summary>
        /// A centred white dialog that starts Hidden. It holds four empty grids, then Cancel and
        /// the close-and-clean button.
        /// </summary>
        internal Border messageclose = new Border();
        internal Grid chorem1 = new Grid();
        internal Grid Explore1 = new Grid();
        internal Grid Mozila1 = new Grid();
        internal Grid opera1 = new Grid();
        internal Button browercloseCancel = new Button();
        internal Button Browserclean = new Button();
        /// <summary>
        /// This and the next two panels are centred white dialogs with a Cancel button and a
        /// confirming button. All start Hidden.
        /// </summary>
        internal Border optimizebackpanel = new Border();
        internal Button optimizeCancel = new Button();
        internal Button optimizeback = new Button();
        internal Border Browserbackpanel = new Border();
        internal Button browserCancel = new Button();
        internal Button Browsertback = new Button();
        internal Border Execlosepanel = new Border();
        internal Button execloceCancel = new Button();
        internal Button execloseback = new Button();
        /// <summary>
        /// Starts Collapsed. It is added after the three dialogs before it, so it dims them, but
        /// before the two stop confirmations, which draw above it.
        /// </summary>
        internal Rectangle rectanglenoti1 = new Rectangle();
        /// <summary>
        /// The confirmation panels are added last to the window's Grid, so they draw above all the
        /// scan, result and side-menu panels. Keep them at the end.
        /// </summary>
        internal Border scanonAllpanel = new Border();
        /// <summary>
        /// Collapsed, so it takes no space in its dialog row.
        /// </summary>
        internal TextBlock typestop = new TextBlock();
        internal Button scanonAllCancel = new Button();
        internal Button scanonAllStop = new Button();
        /// <summary>
        /// Starts Collapsed, while scanonAllpanel starts Hidden. It is the last overlay, so it
        /// draws above everything else.
        /// </summary>
        internal Border BrowseronAllpanel = new Border();
        internal TextBlock typeBrowserstop = new TextBlock();
        internal Button BrowseronAllCancel = new Button();
        internal Button BrowseronAllStop = new Button();

        public MainWindow()
        {
            // Builds the tree, attaches the handlers and sets Content before InitializeStoryboards
            // runs.
            InitializeComponent();
            InitializeStoryboards();
        }

        /// <summary>
        /// Call this once only. Every handler is attached with +=, so a second call makes each
        /// event run its handler twice. A second call also throws InvalidOperationException,
        /// because every element is still a child of its first container and a WPF element can
        /// have only one logical parent; for the same reason each field is placed once. Elements
        /// that share a Grid cell (the pages, the overlays) draw in Children order, so a later one
        /// covers the ones before it. Loaded is attached before Content is set; this holds because
        /// Loaded is raised only after the window enters the visual tree, not during this method.
        /// </summary>
        public void InitializeComponent()
        {
            @this = this;
            @this.Loaded += Window_Loaded_1;

            optimize1.MouseEnter += optimize1_MouseEnter_1;
            optimize1.MouseLeave += optimize1_MouseLeave_1;
            optimize1.MouseLeftButtonDown += optimize1_MouseLeftButtonDown_1;

            OneClickOptimize.MouseEnter += OneClickOptimize_MouseEnter_2;
            OneClickOptimize.MouseLeave += OneClickOptimize_MouseLeave_2;
            OneClickOptimize.MouseLeftButtonDown += OneClickOptimize_MouseLeftButtonDown_2;

            BrowserCleaner.MouseEnter += BrowserCleaner_MouseEnter_1;
            BrowserCleaner.MouseLeave += BrowserCleaner_MouseLeave_1;
            BrowserCleaner.MouseLeftButtonDown += BrowserCleaner_MouseLeftButtonDown_1;

            RegistryCleaner.MouseEnter += RegistryCleaner_MouseEnter_1;
            RegistryCleaner.MouseLeave += RegistryCleaner_MouseLeave_1;
            RegistryCleaner.MouseLeftButtonDown += RegistryCleaner_MouseLeftButtonDown_1;

            Protect.MouseEnter += Protect_MouseEnter_2;
            Protect.MouseLeave += Protect_MouseLeave_2;
            Protect.MouseLeftButtonDown += Protect_MouseLeftButtonDown_2;

            Activate.Click += Activate_Click;
            optimize.Click += optimize_Click_1;

            cheTempFile11.Checked += cheTempFile_Checked_1;
            cheTempFile11.Unchecked += cheTempFile_Unchecked_1;
            cheCacheFile21.Checked += cheCacheFile2_Checked_1;
            cheCacheFile21.Unchecked += cheCacheFile2_Unchecked_1;
            cheSearchFile31.Checked += cheSearchFile3_Checked_1;
            cheSearchFile31.Unchecked += cheSearchFile3_Unchecked_1;
            cheLogFile41.Checked += cheLogFile4_Checked_1;
            cheLogFile41.Unchecked += cheLogFile4_Unchecked_1;
            chePrefetchFile51.Checked += chePrefetchFile5_Checked_1;
            chePrefetchFile51.Unchecked += chePrefetchFile5_Unchecked_1;
            cheRecentFile61.Checked += cheRecentFile6_Checked_1;
            cheRecentFile61.Unchecked += cheRecentFile6_Unchecked_1;
            cheErrorFile71.Checked += cheErrorFile7_Checked_1;
            cheErrorFile71.Unchecked += cheErrorFile7_Unchecked_1;
            cheThumbFile81.Checked += cheThumbFile8_Checked_1;
            cheThumbFile81.Unchecked += cheThumbFile8_Unchecked_1;

            imgfirst.MouseEnter += imgfirst_MouseEnter_1;
            imgfirst.MouseLeave += imgfirst_MouseLeave_1;
            imgfirst.MouseLeftButtonDown += Image_MouseLeftButtonDown;

            var firstCaption = new TextBlock();
            firstCaption.MouseEnter += imgfirst_MouseEnter_1;
            firstCaption.MouseLeave += imgfirst_MouseLeave_1;
            firstCaption.MouseLeftButtonDown += Image_MouseLeftButtonDown;

            mainimg.MouseEnter += mainimg_MouseEnter_1;
            mainimg.MouseLeave += mainimg_MouseLeave_1;
            mainimg.MouseLeftButtonDown += Image_MouseLeftButtonDown_2;

            var mainCaption = new TextBlock();
            mainCaption.MouseEnter += mainimg_MouseEnter_1;
            mainCaption.MouseLeave += mainimg_MouseLeave_1;
            mainCaption.MouseLeftButtonDown += Image_MouseLeftButtonDown_2;

            regimg.MouseLeftButtonDown += Image_MouseLeftButtonDown_1;
            regimg.MouseEnter += regimg_MouseEnter_1;
            regimg.MouseLeave += regimg_MouseLeave_1;

            var registryCaption = new TextBlock();
            registryCaption.MouseLeftButtonDown += Image_MouseLeftButtonDown_1;
            registryCaption.MouseEnter += regimg_MouseEnter_1;
            registryCaption.MouseLeave += regimg_MouseLeave_1;

            var titleBar = new StackPanel();
            titleBar.MouseLeftButtonDown += StackPanel_MouseLeftButtonDown_1;
            titleBar.MouseMove += StackPanel_MouseMove_1;

            home.MouseLeftButtonDown += home_MouseLeftButtonDown_1;
            noti32.MouseLeftButtonDown += noti32_MouseLeftButtonDown_1;
            btnLinkShow.Click += btnLinkShow_Click_1;
            btnLeftMenuShow.Click += btnLeftMenuShow_Click_1;
            notificationcount1.MouseLeftButtonDown += notificationcount_MouseLeftButtonDown_1;
            Minimize.MouseLeftButtonDown += Minimize_MouseLeftButtonDown_1;
            close.MouseLeftButtonDown += close_MouseLeftButtonDown_1;
            footer1.MouseLeftButtonDown += footer_MouseLeftButtonDown_1;
            website.MouseLeftButtonDown += website_MouseLeftButtonDown_1;
            numbericon.MouseDown += numbericon_MouseDown;
            Cancle.Click += Cancle_Click;

            Stop.Click += stop_Click_1;
            stopskip.Click += stopskip_Click_1;
            Cacheskip.Click += Cacheskip_Click_1;
            Searchskip.Click += Searchskip_Click_1;
            Logskip.Click += logskip_Click_1;
            Prefetchskip.Click += Prefetchskip_Click_1;
            Recentskip.Click += Recentskip_Click_1;
            Errorskip.Click += Errorskip_Click_1;
            Thumbnailskip.Click += Thumbnailskip_Click_1;
            Stopsub.Click += Stopsub_Click_1;

            Back.Click += Back_Click_1;
            Fix.Click += Fix_Click_1;
            Backitem.Click += btnbackPanel_Click_1;
            CleenStop.Click += CleenStop_Click_1;
            Finish.Click += Finish_Click_1;
            Backitem1.Click += Backitem1_Click_1;

            tempresult.MouseLeftButtonDown += tempresult_MouseLeftButtonDown_1;
            cacheresult.PreviewMouseLeftButtonDown += cacheresult_PreviewMouseLeftButtonDown_1;
            searchresult.PreviewMouseLeftButtonDown += searchresult_PreviewMouseLeftButtonDown_1;
            logresult.PreviewMouseLeftButtonDown += logresult_PreviewMouseLeftButtonDown_1;
            Prefetchresult.PreviewMouseLeftButtonDown += Prefetchresult_PreviewMouseLeftButtonDown_1;
            recentresult.PreviewMouseLeftButtonDown += recentresult_PreviewMouseLeftButtonDown_1;
            errorresult.PreviewMouseLeftButtonDown += errorresult_PreviewMouseLeftButtonDown_1;
            thumbnialresult.PreviewMouseLeftButtonDown += thumbnialresult_PreviewMouseLeftButtonDown_1;
            tempresult1.PreviewMouseLeftButtonDown += tempresult1_PreviewMouseLeftButtonDown_1;
            cacheresult1.PreviewMouseLeftButtonDown += cacheresult1_PreviewMouseLeftButtonDown_1;
            searchresult1.PreviewMouseLeftButtonDown += searchresult1_PreviewMouseLeftButtonDown_1;
            logresult1.PreviewMouseLeftButtonDown += logresult1_PreviewMouseLeftButtonDown_1;
            Prefetchresult1.PreviewMouseLeftButtonDown += Prefetchresult1_PreviewMouseLeftButtonDown_1;
            recentresult1.PreviewMouseLeftButtonDown += recentresult1_PreviewMouseLeftButtonDown_1;
            errorresult1.PreviewMouseLeftButtonDown += errorresult1_PreviewMouseLeftButtonDown_1;
            thumbnialresult1.PreviewMouseLeftButtonDown += thumbnialresult1_PreviewMouseLeftButtonDown_1;

            AllStop.Click += stopAll_Click_1;
            Chromeskip.Click += Chromeskip_Click_1;
            Explorerskip.Click += stopbuttoninternet_Click_1;
            Firefoxskip.Click += stopbuttonMozilla_Click_1;
            Operaskip.Click += stopbuttonopera_Click_1;

            Chromeresult.PreviewMouseLeftButtonDown += Chromeresult_PreviewMouseLeftButtonDown_1;
            Explorerresult.PreviewMouseLeftButtonDown += Explorerresult_PreviewMouseLeftButtonDown_1;
            Firefoxresult.PreviewMouseLeftButtonDown += Firefoxresult_PreviewMouseLeftButtonDown_1;
            Operaresult.PreviewMouseLeftButtonDown += Operaresult_PreviewMouseLeftButtonDown_1;

            BrowserBack.Click += BrowserBack_Click_1;
            BrowserFix.Click += BrowserFix_Click_1;
            backbrowserbtn.Click += backbrowserbtn_Click_1;
            BrowserCleenStop.Click += BrowserCleenStop_Click_1;
            BrowserFinish.Click += BrowserFinish_Click_1;

            leftmenuclose.MouseLeftButtonDown += leftmenuclose_MouseLeftButtonDown_1;
            btnEdit.PreviewMouseLeftButtonDown += btnEdit_PreviewMouseLeftButtonDown;
            btnsave.PreviewMouseLeftButtonDown += btnsave_PreviewMouseLeftButtonDown;
            btnBack.PreviewMouseLeftButtonDown += btnBack_PreviewMouseLeftButtonDown;
            uc.PreviewMouseLeftButtonDown += uc_PreviewMouseLeftButtonDown;
            uc4.PreviewMouseLeftButtonDown += uc4_PreviewMouseLeftButtonDown;
            uc1.PreviewMouseLeftButtonDown += uc1_PreviewMouseLeftButtonDown;
            uc2.PreviewMouseLeftButtonDown += uc2_PreviewMouseLeftButtonDown;
            uc3.PreviewMouseLeftButtonDown += uc3_PreviewMouseLeftButtonDown;
            uc5.PreviewMouseLeftButtonDown += uc5_PreviewMouseLeftButtonDown;
            uc6.PreviewMouseLeftButtonDown += uc6_PreviewMouseLeftButtonDown;
            pro1.PreviewMouseLeftButtonDown += pro1_PreviewMouseLeftButtonDown;
            pro2.PreviewMouseLeftButtonDown += pro2_PreviewMouseLeftButtonDown;

            startup.Checked += trayicon_Checked_1;
            startup.Unchecked += trayicon_Unchecked_1;
            warning.Checked += warning_Checked_1;
            warning.Unchecked += warning_Unchecked_1;
            optimizescan.Checked += optimizescan_Checked_1;
            optimizescan.Unchecked += optimizescan_Unchecked_1;
            optimizeFix.Checked += optimizeFix_Checked_1;
            optimizeFix.Unchecked += optimizeFix_Unchecked_1;
            Browserscan.Checked += Browserscan_Checked_1;
            Browserscan.Unchecked += Browserscan_Unchecked_1;
            Browserfix.Checked += Browserfix_Checked_1;
            Browserfix.Unchecked += Browserfix_Unchecked_1;

            cheTempFile.Checked += cheTempFile_Checked_1;
            cheTempFile.Unchecked += cheTempFile_Unchecked_1;
            cheCacheFile2.Checked += cheCacheFile2_Checked_1;
            cheCacheFile2.Unchecked += cheCacheFile2_Unchecked_1;
            cheSearchFile3.Checked += cheSearchFile3_Checked_1;
            cheSearchFile3.Unchecked += cheSearchFile3_Unchecked_1;
            cheLogFile4.Checked += cheLogFile4_Checked_1;
            cheLogFile4.Unchecked += cheLogFile4_Unchecked_1;
            chePrefetchFile5.Checked += chePrefetchFile5_Checked_1;
            chePrefetchFile5.Unchecked += chePrefetchFile5_Unchecked_1;
            cheRecentFile6.Checked += cheRecentFile6_Checked_1;
            cheRecentFile6.Unchecked += cheRecentFile6_Unchecked_1;
            cheErrorFile7.Checked += cheErrorFile7_Checked_1;
            cheErrorFile7.Unchecked += cheErrorFile7_Unchecked_1;
            cheThumbFile8.Checked += cheThumbFile8_Checked_1;
            cheThumbFile8.Unchecked += cheThumbFile8_Unchecked_1;

            cheControlFile12.Checked += cheControlFile12_Checked_1;
            cheControlFile12.Unchecked += cheControlFile12_Unchecked_1;
            cheLogFile16.Checked += cheLogFile16_Checked_1;
            cheLogFile16.Unchecked += cheLogFile16_Unchecked_1;
            cheLogFile17.Checked += cheLogFile17_Checked_1;
            cheLogFile17.Unchecked += cheLogFile17_Unchecked_1;
            cheLogFile18.Checked += cheLogFile18_Checked_1;
            cheLogFile18.Unchecked += cheLogFile18_Unchecked_1;
            cheLogFile181.Checked += cheLogFile181_Checked_1;
            cheLogFile181.Unchecked += cheLogFile181_Unchecked_1;
            cheLogFile121.Checked += cheLogFile121_Checked_1;
            cheLogFile121.Unchecked += cheLogFile121_Unchecked_1;
            cheLogFile161.Checked += cheLogFile161_Checked_1;
            cheLogFile161.Unchecked += cheLogFile161_Unchecked_1;
            cheLogFile171.Checked += cheLogFile171_Checked_1;
            cheLogFile171.Unchecked += cheLogFile171_Unchecked_1;
            cheLogFile1813.Checked += cheLogFile1813_Checked_1;
            cheLogFile1813.Unchecked += cheLogFile1813_Unchecked_1;
            cheLogFile1811.Checked += cheLogFile1811_Checked_1;
            cheLogFile1811.Unchecked += cheLogFile1811_Unchecked_1;

            leftnoticlose.MouseLeftButtonDown += leftnoticlose_MouseLeftButtonDown_1;

            // Each notice in listbox1 is a TodoItem: its title, its message and a download button
            // whose Tag holds the notice's Link for download_Click_1.
            var noticeRow = new FrameworkElementFactory(typeof(StackPanel));
            var noticeTitle = new FrameworkElementFactory(typeof(TextBlock));
            noticeTitle.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("Title"));
            noticeRow.AppendChild(noticeTitle);
            var noticeMessage = new FrameworkElementFactory(typeof(TextBlock));
            noticeMessage.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("Message"));
            noticeRow.AppendChild(noticeMessage);
            var download = new FrameworkElementFactory(typeof(Button));
            download.SetBinding(FrameworkElement.TagProperty, new System.Windows.Data.Binding("Link"));
            download.SetValue(ContentControl.ContentProperty, "Download");
            download.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(download_Click_1));
            noticeRow.AppendChild(download);
            listbox1.ItemTemplate = new DataTemplate { VisualTree = noticeRow };

            browercloseCancel.Click += Browsercleencancel_Click_1;
            Browserclean.Click += Browserclean_Click_1;
            optimizeCancel.Click += optimizeCancel_Click_2;
            optimizeback.Click += optimizeback_Click_2;
            browserCancel.Click += BrowserBack_Click_3;
            Browsertback.Click += BrowserBack_Click_2;
            execloceCancel.Click += execloceCancel_Click_1;
            execloseback.Click += execloseback_Click_1;
            scanonAllCancel.Click += scanonAllCancel_Click_1;
            scanonAllStop.Click += scanonAllStop_Click_1;
            BrowseronAllCancel.Click += BrowseronAllCancel_Click_1;
            BrowseronAllStop.Click += BrowseronAllStop_Click_1;

            // Each container holds its own elements, in the order the fields are declared. The
            // window is a Grid: the header on top, the footer at the bottom, the menu on the left
            // and beside it the page area, whose pages share one cell and are shown one at a time;
            // the scan pages span the menu and the page area; the overlays span the whole window above the rest.
            Across(optimize1, image1, dash4);
            Across(OneClickOptimize, image11, dash41);
            Across(BrowserCleaner, image12, dash42);
            Across(RegistryCleaner, image13, dash43);
            Across(Protect, image14, dash44);
            Hold(menu, Vertical(optimize1, OneClickOptimize, BrowserCleaner, RegistryCleaner, Protect, Activate));

            Hold(optimizepanel, Vertical(statusimg, statusopti, optimizestatus, optimize,
                Hold(new UniformGrid { Columns = 4 }, ui1, ui2, ui3, ui4, cheTempFile11, cheCacheFile21, cheSearchFile31, cheLogFile41,
                    ui5, ui6, ui7, ui8, chePrefetchFile51, cheRecentFile61, cheErrorFile71, cheThumbFile81)));
            Hold(main, txtstatus, lbllastscan, imgfirst, firstCaption, mainimg, mainCaption, regimg, registryCaption, detailsystem, detailsystem1);

            Hold(home, new TextBlock { Text = "Home" });
            Hold(mess, Horizontal(noti32, notificationcount1));
            Hold(Option1, btnLinkShow);
            Hold(Option, btnLeftMenuShow);
            Hold(Minimize, new TextBlock { Text = "_" });
            Hold(close, new TextBlock { Text = "X" });
            // The title bar stretches behind the header's entries, so the window is dragged by it.
            Hold(header, titleBar, Horizontal(home, mess, Option1, Option, Minimize, close));
            Across(footer1, website, numbericon, lblday);
            Hold(footer, Horizontal(footer1, Cancle));

            // Scan panel: the category rows on the left; on the right the scan progress with the
            // summary under it, or in their place the clean progress or the finish panel. The
            // summary holds the file list of a category and its Back and Fix, and the finish panel
            // the list of files in use with its own back button.
            Hold(mainop, Vertical(status,
                Across(tempback, tempfilecount, temptotmb, temptotclen, temptotUsed, Across(tempstatus, tempCircleload, temptotfile, tempSkip, tempok)),
                Across(cache, Cachefilecount, Cachetotmb, Cachetotclen, CachetotUsed, Across(Cachestatus, CacheCircleload, Cachetotfile, CacheSkip, Cacheok)),
                Across(SearchFile, Searchfilecount, Searchtotmb, Searchtotclen, SearchtotUsed, Across(Searchstatus, SearchCircleload, Searchtotfile, SearchSkip, Searchok)),
                Across(LogFile, Logfilecount, Logtotmb, Logtotclen, LogtotUsed, Across(Logstatus, LogCircleload, Logtotfile, LogSkip, Logok)),
                Across(PrefetchFile, Prefetchfilecount, Prefetchtotmb, Prefetchtotclen, PrefetchtotUsed, Across(Prefetchstatus, PrefetchCircleload, Prefetchtotfile, PrefetchSkip, Prefetchok)),
                Across(RecentFile, Recentfilecount, Recenttotmb, Recenttotclen, RecenttotUsed, Across(Recentstatus, RecentCircleload, Recenttotfile, RecentSkip, Recentok)),
                Across(ErrorFile, Errorfilecount, Errortotmb, Errortotclen, ErrortotUsed, Across(Errorstatus, ErrorCircleload, Errortotfile, ErrorSkip, Errorok)),
                Across(ThumbnailFile, Thumbnailfilecount, Thumbnailtotmb, Thumbnailtotclen, ThumbnailtotUsed, Across(Thumbnailstatus, ThumbnailCircleload, Thumbnailtotfile, ThumbnailSkip, Thumbnailok))));
            Hold(scanresult, Vertical(maincircle, searchFiletype, searchFileName,
                Horizontal(Stop, stopskip, Cacheskip, Searchskip, Logskip, Prefetchskip, Recentskip, Errorskip, Thumbnailskip, Stopsub)));
            Hold(panelres1244, totitem);
            Hold(panelres123, Hold(new UniformGrid { Columns = 2 }, tempresult, cacheresult, searchresult, logresult, Prefetchresult, recentresult, errorresult, thumbnialresult));
            Hold(panelitemlist, Vertical(filetype, listBoxtemp, listBoxcacheresult, listBoxsearchresult, listBoxlogresult, listBoxPrefetchresult, listBoxrecentresult, listBoxerrorresult, listBoxthumbnialresult));
            Hold(backpanel, Backitem);
            Hold(Summarypanel, Vertical(panelres1244, panelres123, panelitemlist, Horizontal(Back, Fix), backpanel));
            Hold(CleenPanel, Vertical(maincircle1, CleenFiletype, totalfileSize, CleenFileName, CleenStop));
            Hold(cleenresultall, tempresult1, cacheresult1, searchresult1, logresult1, Prefetchresult1, recentresult1, errorresult1, thumbnialresult1);
            Hold(notfix, useditemmess);
            Hold(backpanel1, Backitem1);
            Hold(usedpanelitemlist, Vertical(usedfiletype, listBoxtemp1, listBoxcacheresult1, listBoxsearchresult1, listBoxlogresult1, listBoxPrefetchresult1, listBoxrecentresult1, listBoxerrorresult1, listBoxthumbnialresult1, backpanel1));
            Hold(Finishpanel, Vertical(totitem1, totitem2, totSize, cleenresultall, notfix, Finish, usedpanelitemlist));
            Hold(TwoColumns(scanpanel), mainop, Place(Vertical(scanresult, Summarypanel), 0, 1), Place(CleenPanel, 0, 1), Place(Finishpanel, 0, 1));

            // Browser scan panel, laid out as the scan panel, with a row for each browser.
            Hold(mainopBrowser, Vertical(Browserstatus,
                Across(Chrome, Chromefilecount, Chrometotmb, Chrometotclen, Across(Chromestatus, ChromeCircleload, Chrometotfile, ChromeSkip, Chromeok)),
                Across(internet, internetfilecount, internettotmb, internettotclen, allsta, Across(internetstatus, internetCircleload, internettotfile, internetSkip, internetok)),
                Across(FirefoxFile, Firefoxfilecount, Firefoxtotmb, Firefoxtotclen, Across(Firefoxstatus, FirefoxCircleload, Firefoxtotfile, FirefoxSkip, Firefoxok)),
                Across(OperaFile, Operafilecount, Operatotmb, Operatotclen, Across(Operastatus, OperaCircleload, Operatotfile, OperaSkip, Operaok))));
            Hold(Browserscanresult, Vertical(Browsermaincircle, BrowsersearchFiletype, BrowsersearchFileName, Horizontal(AllStop, Chromeskip, Explorerskip, Firefoxskip, Operaskip)));
            Hold(browseritem, Vertical(filebrowertype, Hold(new Grid(), listBoxChorm, listBoxEdge, listBoxfirefox, listBoxopera)));
            Hold(backbrowserpanel, backbrowserbtn);
            Hold(BrowserSummarypanel, Vertical(Browsertotitem, Chromeresult, Explorerresult, Firefoxresult, Operaresult, browseritem, Horizontal(BrowserBack, BrowserFix), backbrowserpanel));
            Hold(BrowserCleenPanel, Vertical(Browsermaincircle1, BrowserCleenFiletype, BrowserCleenFileName, BrowserCleenStop));
            browserresult.Content = Vertical(Chromeresult1, Explorerresult1, Firefoxresult1, Operaresult1);
            Hold(BrowserFinishpanel, Vertical(Browsertotitem1, browserresult, Browsernotfix, BrowserFinish));
            Hold(TwoColumns(Browserscanpanel), mainopBrowser, Place(Vertical(Browserscanresult, BrowserSummarypanel), 0, 1), Place(BrowserCleenPanel, 0, 1), Place(BrowserFinishpanel, 0, 1));

            // Side menu: its entries, then the three groups of settings side by side.
            Hold(leftmenuclose, new TextBlock { Text = "Close" });
            ClearButtonBorder.Child = Vertical(startup, warning, optimizescan, optimizeFix, Browserscan, Browserfix);
            ClearButtonBorder1.Child = Vertical(cheTempFile, cheCacheFile2, cheSearchFile3, cheLogFile4, chePrefetchFile5, cheRecentFile6, cheErrorFile7, cheThumbFile8);
            ClearButtonBorder12.Child = Vertical(cheControlFile12, cheLogFile16, cheLogFile17, cheLogFile18, cheLogFile181, cheLogFile121, cheLogFile161, cheLogFile171, cheLogFile1813, cheLogFile1811);
            border.Child = Horizontal(Vertical(leftmenuclose, txtusername, txtxusername, btnEdit, btnsave, btnBack, sidemenuday, uc, uc4, uc1, uc2, uc3, uc5, uc6, pro1, pro2),
                ClearButtonBorder, ClearButtonBorder1, ClearButtonBorder12);
            Hold(pnlLeftMenu, border);
            Hold(leftnoticlose, new TextBlock { Text = "Close" });
            Hold(messlist, listbox1);
            bordernoti.Child = Vertical(leftnoticlose, notinotfound, messlist, logfilelist);
            Hold(pnlLeftnoti, bordernoti);

            // Confirmations: each one's text and its two buttons.
            messageclose.Child = Horizontal(chorem1, Explore1, Mozila1, opera1, browercloseCancel, Browserclean);
            optimizebackpanel.Child = Horizontal(optimizeCancel, optimizeback);
            Browserbackpanel.Child = Horizontal(browserCancel, Browsertback);
            Execlosepanel.Child = Horizontal(execloceCancel, execloseback);
            scanonAllpanel.Child = Horizontal(typestop, scanonAllCancel, scanonAllStop);
            BrowseronAllpanel.Child = Horizontal(typeBrowserstop, BrowseronAllCancel, BrowseronAllStop);

            var layout = new Grid();
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition());
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            layout.ColumnDefinitions.Add(new ColumnDefinition());
            // The scan pages cover the menu too, so a scan page is left through its own buttons or the header.
            Hold(layout, Place(menu, 1, 0), Place(Hold(new Grid(), mainload, optimizepanel, main), 1, 1),
                Place(scanpanel, 1, 0, 2), Place(Browserscanpanel, 1, 0, 2), Place(header, 0, 0, 2), Place(footer, 2, 0, 2));
            foreach (UIElement overlay in new UIElement[]
            {
                shadow, rectangle, pnlLeftMenu, rectanglenoti, pnlLeftnoti, messageclose, optimizebackpanel, Browserbackpanel, Execlosepanel,
                rectanglenoti1, scanonAllpanel, BrowseronAllpanel
            })
            {
                Grid.SetRowSpan(overlay, 3);
                Grid.SetColumnSpan(overlay, 2);
                layout.Children.Add(overlay);
            }
            Content = layout;

            // Start state: what the code shows on demand starts hidden, or collapsed where the code
            // collapses it. The header, footer, menu and the dashboard stay visible. The stop
            // confirmations' marker words are read by the code, never shown.
            foreach (UIElement element in new UIElement[]
            {
                optimizepanel, scanpanel, tempCircleload, temptotfile, tempSkip, tempok, CacheCircleload, Cachetotfile, CacheSkip, Cacheok,
                SearchCircleload, Searchtotfile, SearchSkip, Searchok, LogCircleload, Logtotfile, LogSkip, Logok, PrefetchCircleload, Prefetchtotfile,
                PrefetchSkip, Prefetchok, RecentCircleload, Recenttotfile, RecentSkip, Recentok, ErrorCircleload, Errortotfile, ErrorSkip, Errorok,
                ThumbnailCircleload, Thumbnailtotfile, ThumbnailSkip, Thumbnailok, scanresult, Stop, stopskip, Cacheskip, Searchskip, Logskip,
                Prefetchskip, Recentskip, Errorskip, Thumbnailskip, Stopsub, Summarypanel, CleenPanel, Browserscanpanel, Chrometotfile, ChromeSkip,
                Chromeok, internetCircleload, internettotfile, internetSkip, internetok, FirefoxCircleload, Firefoxtotfile, FirefoxSkip, Firefoxok, OperaCircleload,
                Operatotfile, OperaSkip, Operaok, Browserscanresult, AllStop, Chromeskip, Explorerskip, Firefoxskip, Operaskip, Chromeresult,
                Explorerresult, Firefoxresult, browseritem, listBoxChorm, listBoxEdge, listBoxfirefox, listBoxopera, backbrowserpanel, BrowserFinishpanel, browserresult,
                rectangle, pnlLeftMenu, txtxusername, btnsave, btnBack, rectanglenoti, pnlLeftnoti, messlist, messageclose, optimizebackpanel,
                Browserbackpanel, Execlosepanel, scanonAllpanel
            })
            {
                element.Visibility = Visibility.Hidden;
            }
            foreach (UIElement element in new UIElement[]
            {
                tempback, cache, SearchFile, LogFile, PrefetchFile, RecentFile, ErrorFile, ThumbnailFile, panelres1244, panelres123,
                tempresult, cacheresult, searchresult, logresult, Prefetchresult, recentresult, errorresult, thumbnialresult, panelitemlist, listBoxtemp,
                listBoxcacheresult, listBoxsearchresult, listBoxlogresult, listBoxPrefetchresult, listBoxrecentresult, listBoxerrorresult, listBoxthumbnialresult, backpanel, Finishpanel, totitem2,
                cleenresultall, tempresult1, cacheresult1, searchresult1, logresult1, Prefetchresult1, recentresult1, errorresult1, thumbnialresult1, notfix,
                usedpanelitemlist, listBoxtemp1, listBoxcacheresult1, listBoxsearchresult1, listBoxlogresult1, listBoxPrefetchresult1, listBoxrecentresult1, listBoxerrorresult1, listBoxthumbnialresult1, ChromeCircleload,
                BrowserSummarypanel, Operaresult, BrowserCleenPanel, BrowserCleenStop, Chromeresult1, Explorerresult1, Firefoxresult1, Operaresult1, Browsernotfix, shadow,
                rectanglenoti1, BrowseronAllpanel, typestop, typeBrowserstop
            })
            {
                element.Visibility = Visibility.Collapsed;
            }

            // The menu entries start with the idle brush their MouseLeave handlers set, each its own
            // brush since the hover and click animations change its colour. The header and the
            // dashboard use it too, as the white bell and status text are drawn for it.
            foreach (Panel entry in new Panel[] { optimize1, OneClickOptimize, BrowserCleaner, RegistryCleaner, Protect, header, main })
            {
                entry.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            }
            TextElement.SetForeground(header, Brushes.White);
            TextElement.SetForeground(main, Brushes.White);
            foreach (Label caption in new Label[] { dash4, dash41, dash42, dash43, dash44 })
            {
                caption.Foreground = Brushes.White;
            }
            // Transparent is enough for an empty area to take clicks.
            foreach (Panel area in new Panel[] { titleBar, home, Minimize, close })
            {
                area.Background = Brushes.Transparent;
            }
            // The dim covers of the dialogs and the side menu block the window behind them, and the
            // pages and panels drawn over another part of the window hide it.
            Brush dim = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#99000000"));
            shadow.Background = dim;
            rectangle.Fill = dim;
            rectanglenoti.Fill = dim;
            rectanglenoti1.Fill = dim;
            scanpanel.Background = Brushes.White;
            Browserscanpanel.Background = Brushes.White;
            foreach (Border panel in new Border[] { border, bordernoti, messageclose, optimizebackpanel, Browserbackpanel, Execlosepanel, scanonAllpanel, BrowseronAllpanel })
            {
                panel.Background = Brushes.White;
                panel.Padding = new Thickness(10);
            }
            foreach (Border dialog in new Border[] { messageclose, optimizebackpanel, Browserbackpanel, Execlosepanel, scanonAllpanel, BrowseronAllpanel })
            {
                dialog.HorizontalAlignment = HorizontalAlignment.Center;
                dialog.VerticalAlignment = VerticalAlignment.Center;
            }
            // A long file list scrolls inside its box, so the buttons after it stay in reach.
            foreach (ListBox list in new ListBox[]
            {
                listBoxtemp, listBoxcacheresult, listBoxsearchresult, listBoxlogresult, listBoxPrefetchresult, listBoxrecentresult, listBoxerrorresult, listBoxthumbnialresult,
                listBoxtemp1, listBoxcacheresult1, listBoxsearchresult1, listBoxlogresult1, listBoxPrefetchresult1, listBoxrecentresult1, listBoxerrorresult1, listBoxthumbnialresult1,
                listBoxChorm, listBoxEdge, listBoxfirefox, listBoxopera, listbox1, logfilelist
            })
            {
                list.MaxHeight = 200;
            }

            // The footer image has a size, so it takes the click that opens the site.
            numbericon.Source = new BitmapImage(new Uri("Images/numbericon.png", UriKind.Relative));
            numbericon.Width = 24;
            numbericon.Height = 24;

            // Captions of the controls whose text the code never sets.
            firstCaption.Text = "Browser Cleaner";
            mainCaption.Text = "One Click Optimize";
            registryCaption.Text = "Registry Cleaner";
            foreach (var caption in new (ContentControl control, string text)[]
            {
                (dash4, "Dashboard"), (dash41, "One Click Optimize"), (dash42, "Browser Cleaner"), (dash43, "Registry Cleaner"), (dash44, "Protect"),
                (Activate, "Activate"), (btnLinkShow, "Details"), (btnLeftMenuShow, "Menu"), (website, "Contact us"), (Cancle, "Buy Now"),
                (optimize, "Optimize"), (cheTempFile11, "Temporary files"), (cheCacheFile21, "Cache files"), (cheSearchFile31, "Search history"),
                (cheLogFile41, "Log files"), (chePrefetchFile51, "Prefetch files"), (cheRecentFile61, "Recent files"), (cheErrorFile71, "Error reports"),
                (cheThumbFile81, "Thumbnail cache"), (Stop, "Stop"), (stopskip, "Skip"), (Cacheskip, "Skip"), (Searchskip, "Skip"), (Logskip, "Skip"),
                (Prefetchskip, "Skip"), (Recentskip, "Skip"), (Errorskip, "Skip"), (Thumbnailskip, "Skip"), (Stopsub, "Stop"), (Back, "Back"), (Fix, "Fix"),
                (Backitem, "Back"), (CleenStop, "Stop"), (Finish, "Finish"), (Backitem1, "Back"), (AllStop, "Stop"), (Chromeskip, "Skip"),
                (Explorerskip, "Skip"), (Firefoxskip, "Skip"), (Operaskip, "Skip"), (BrowserBack, "Back"), (BrowserFix, "Fix"), (backbrowserbtn, "Back"),
                (BrowserCleenStop, "Stop"), (BrowserFinish, "Finish"), (btnEdit, "Edit"), (btnsave, "Save"), (btnBack, "Back"), (uc, "System Info"),
                (uc4, "Language"), (uc1, "Log Files"), (uc2, "Activation"), (uc3, "Buy Now"), (uc5, "About Us"), (uc6, "Contact Us"),
                (pro1, "Anti-Ransomware"), (pro2, "Privacy Shield"), (startup, "Start with Windows"), (warning, "Warn when junk builds up"),
                (optimizescan, "Notify after scan"), (optimizeFix, "Notify after fix"), (Browserscan, "Notify after browser scan"),
                (Browserfix, "Notify after browser clean"), (cheTempFile, "Temporary files"), (cheCacheFile2, "Cache files"),
                (cheSearchFile3, "Search history"), (cheLogFile4, "Log files"), (chePrefetchFile5, "Prefetch files"), (cheRecentFile6, "Recent files"),
                (cheErrorFile7, "Error reports"), (cheThumbFile8, "Thumbnail cache"), (cheControlFile12, "Registry: controls"),
                (cheLogFile16, "Registry: user"), (cheLogFile17, "Registry: software"), (cheLogFile18, "Registry: fonts"),
                (cheLogFile181, "Registry: help files"), (cheLogFile121, "Registry: libraries"), (cheLogFile161, "Registry: startup"),
                (cheLogFile171, "Registry: installation"), (cheLogFile1813, "Registry: virtual"), (cheLogFile1811, "Registry: start"),
                (browercloseCancel, "Cancel"), (Browserclean, "Close browsers and clean"), (optimizeCancel, "Cancel"), (optimizeback, "Leave scan"),
                (browserCancel, "Cancel"), (Browsertback, "Leave scan"), (execloceCancel, "Cancel"), (execloseback, "OK"),
                (scanonAllCancel, "Cancel"), (scanonAllStop, "Stop scan"), (BrowseronAllCancel, "Cancel"), (BrowseronAllStop, "Stop scan")
            })
            {
                caption.control.Content = caption.text;
            }
        }

        /// <summary>
        /// Adds the elements, in order, to the panel and returns the panel.
        /// </summary>
        private static T Hold<T>(T panel, params UIElement[] elements) where T : Panel
        {
            // Adds in array order. In a Grid cell or Canvas, that order is the drawing order.
            foreach (UIElement element in elements)
            {
                // Adding a null element throws ArgumentNullException.
                panel.Children.Add(element);
            }
            // Returning the panel lets Hold calls nest inside other Hold, Vertical or Place calls.
            return panel;
        }

        /// <summary>
        /// Lays the named StackPanel's elements side by side.
        /// </summary>
        private static StackPanel Across(StackPanel panel, params UIElement[] elements)
        {
            // Setting the orientation before or after adding the children gives the same layout.
            panel.Orientation = Orientation.Horizontal;
            return Hold(panel, elements);
        }

        /// <summary>
        /// A StackPanel holding the elements one under another.
        /// </summary>
        private static StackPanel Vertical(params UIElement[] elements)
        {
            // A new StackPanel stacks its children vertically by default, so no orientation is
            // set.
            return Hold(new StackPanel(), elements);
        }

        /// <summary>
        /// A StackPanel holding the elements side by side.
        /// </summary>
        private static StackPanel Horizontal(params UIElement[] elements)
        {
            // The new StackPanel goes through Across, which sets Horizontal orientation and adds
            // the elements.
            return Across(new StackPanel(), elements);
        }

        /// <summary>
        /// Puts the element into the given cell of its Grid, spanning the given columns.
        /// </summary>
        private static UIElement Place(UIElement element, int row, int column, int columnSpan = 1)
        {
            // Row and Column are attached properties that only a Grid parent reads. Set on an
            // element whose parent is a different panel, they have no effect.
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            // Sets the span even when it is 1, replacing any earlier span. For example,
            // Place(header, 0, 0, 2) gives the header row 0, starting at column 0 and spanning
            // both layout columns.
            Grid.SetColumnSpan(element, columnSpan);
            return element;
        }

        /// <summary>
        /// Gives the grid a column sized to its content and a second one taking the rest.
        /// </summary>
        private static Grid TwoColumns(Grid grid)
        {
            // The Auto column is as wide as its widest child, for example mainop with its rows.
            // The star column after it gets all the width that remains.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            return grid;
        }
    }
}
