using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using zenteVo.Customtool;

namespace zenteVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Self-reference assigned at the start of InitializeComponent; it stays null until that
        /// call.
        /// </summary>
        internal MainWindow @this;
        /// <summary>
        /// The Storyboard starts with no timelines, so beginning it animates nothing until children
        /// are added to Storyboard.Children.
        /// </summary>
        internal BeginStoryboard CloseSidemenu_BeginStoryboard = new BeginStoryboard { Storyboard = new Storyboard() };
        /// <summary>
        /// Every field is created by its initializer before any constructor body runs, so none is
        /// null here. Only the fields listed in InitializeComponent's array end up in the window.
        /// </summary>
        internal Grid menu = new Grid();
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
        internal Button Activate = new Button();
        internal Grid mainload = new Grid();
        internal Grid optimizepanel = new Grid();
        internal Image statusimg = new Image();
        internal TextBlock statusopti = new TextBlock();
        internal TextBlock optimizestatus = new TextBlock();
        internal Button optimize = new Button();
        internal MediumCard ui1 = new MediumCard();
        internal MediumCard ui2 = new MediumCard();
        internal MediumCard ui3 = new MediumCard();
        internal MediumCard ui4 = new MediumCard();
        /// <summary>
        /// These checkboxes share their Checked and Unchecked handlers with the settings toggles
        /// cheTempFile to cheThumbFile8. A handler can therefore receive either control as sender.
        /// Setting IsChecked from code raises the same events, so code that copies one control's
        /// state onto its twin re-enters these handlers.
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
        internal StackPanel main = new StackPanel();
        internal TextBlock txtstatus = new TextBlock();
        internal TextBlock lbllastscan = new TextBlock();
        /// <summary>
        /// This image and an unnamed caption TextBlock share one set of enter, leave and click
        /// handlers, so hovering or clicking either one behaves the same. The caption has no field
        /// and can be reached only through the layout's Children.
        /// </summary>
        internal Image imgfirst = new Image();
        internal Image mainimg = new Image();
        /// <summary>
        /// This image also shares its handlers with an unnamed caption TextBlock. Here the click
        /// handler is attached before the hover handlers, which does not matter because they are
        /// separate events.
        /// </summary>
        internal Image regimg = new Image();
        internal CustomTextView detailsystem = new CustomTextView();
        internal CustomTextView1 detailsystem1 = new CustomTextView1();
        internal Grid header = new Grid();
        internal Grid home = new Grid();
        internal Grid mess = new Grid();
        internal Customtool.Notification noti32 = new Customtool.Notification();
        internal Grid Option1 = new Grid();
        internal Button btnLinkShow = new Button();
        internal Grid Option = new Grid();
        internal Button btnLeftMenuShow = new Button();
        /// <summary>
        /// Clicking the count label calls notificationcount_MouseLeftButtonDown_1; the handler name
        /// has no trailing 1.
        /// </summary>
        internal Label notificationcount1 = new Label();
        internal Grid Minimize = new Grid();
        internal Grid close = new Grid();
        internal Grid footer = new Grid();
        internal StackPanel footer1 = new StackPanel();
        internal Label website = new Label();
        /// <summary>
        /// This icon listens to MouseDown, so any mouse button triggers it. The other clickable
        /// images and labels listen only to MouseLeftButtonDown.
        /// </summary>
        internal Image numbericon = new Image();
        internal Label lblday = new Label();
        internal Button Cancle = new Button();
        internal Grid scanpanel = new Grid();
        internal Grid mainop = new Grid();
        internal TextBlock status = new TextBlock();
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
        internal Grid scanresult = new Grid();
        /// <summary>
        /// maincircle is both the field name and its type name. Inside this class the bare name
        /// refers to the field.
        /// </summary>
        internal maincircle maincircle = new maincircle();
        internal TextBlock searchFiletype = new TextBlock();
        internal TextBlock searchFileName = new TextBlock();
        internal Button Stop = new Button();
        /// <summary>
        /// These lowercase "skip" buttons are the ones given Click handlers. C# names are
        /// case-sensitive, so tempSkip, CacheSkip and the others in the scan rows are separate
        /// fields from Cacheskip, Searchskip and the rest here.
        /// </summary>
        internal Button stopskip = new Button();
        internal Button Cacheskip = new Button();
        internal Button Searchskip = new Button();
        internal Button Logskip = new Button();
        internal Button Prefetchskip = new Button();
        internal Button Recentskip = new Button();
        internal Button Errorskip = new Button();
        internal Button Thumbnailskip = new Button();
        internal Button Stopsub = new Button();
        internal Grid Summarypanel = new Grid();
        internal Grid panelres1244 = new Grid();
        internal TextBlock totitem = new TextBlock();
        internal Grid panelres123 = new Grid();
        internal CustomResult tempresult = new CustomResult();
        internal CustomResult cacheresult = new CustomResult();
        internal CustomResult searchresult = new CustomResult();
        internal CustomResult logresult = new CustomResult();
        internal CustomResult Prefetchresult = new CustomResult();
        internal CustomResult recentresult = new CustomResult();
        internal CustomResult errorresult = new CustomResult();
        internal CustomResult thumbnialresult = new CustomResult();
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
        internal StackPanel backpanel = new StackPanel();
        /// <summary>
        /// This button is wired to btnbackPanel_Click_1, not to a handler named after it.
        /// </summary>
        internal Button Backitem = new Button();
        internal Grid CleenPanel = new Grid();
        internal maincircle maincircle1 = new maincircle();
        internal TextBlock CleenFiletype = new TextBlock();
        internal TextBlock totalfileSize = new TextBlock();
        internal TextBlock CleenFileName = new TextBlock();
        internal Button CleenStop = new Button();
        internal Grid Finishpanel = new Grid();
        internal TextBlock totitem1 = new TextBlock();
        internal TextBlock totitem2 = new TextBlock();
        internal TextBlock totSize = new TextBlock();
        internal StackPanel cleenresultall = new StackPanel();
        internal CustomResult2 tempresult1 = new CustomResult2();
        internal CustomResult2 cacheresult1 = new CustomResult2();
        internal CustomResult2 searchresult1 = new CustomResult2();
        internal CustomResult2 logresult1 = new CustomResult2();
        internal CustomResult2 Prefetchresult1 = new CustomResult2();
        internal CustomResult2 recentresult1 = new CustomResult2();
        internal CustomResult2 errorresult1 = new CustomResult2();
        internal CustomResult2 thumbnialresult1 = new CustomResult2();
        internal Grid notfix = new Grid();
        internal TextBlock useditemmess = new TextBlock();
        internal Button Finish = new Button();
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
        internal Grid Browserscanpanel = new Grid();
        internal Grid mainopBrowser = new Grid();
        internal TextBlock Browserstatus = new TextBlock();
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
        internal Grid Browserscanresult = new Grid();
        internal maincircle Browsermaincircle = new maincircle();
        internal TextBlock BrowsersearchFiletype = new TextBlock();
        internal TextBlock BrowsersearchFileName = new TextBlock();
        internal Button AllStop = new Button();
        /// <summary>
        /// Chromeskip, not ChromeSkip in the Chrome row, is the button wired to Chromeskip_Click_1.
        /// </summary>
        internal Button Chromeskip = new Button();
        /// <summary>
        /// The handler for this button is named stopbuttoninternet_Click_1. When renaming, search
        /// for both the Explorer and internet names.
        /// </summary>
        internal Button Explorerskip = new Button();
        /// <summary>
        /// Firefoxskip and Operaskip are wired to stopbuttonMozilla_Click_1 and
        /// stopbuttonopera_Click_1, so the handler names do not follow the button names.
        /// </summary>
        internal Button Firefoxskip = new Button();
        internal Button Operaskip = new Button();
        internal Grid BrowserSummarypanel = new Grid();
        internal TextBlock Browsertotitem = new TextBlock();
        internal CustomResult Chromeresult = new CustomResult();
        internal CustomResult Explorerresult = new CustomResult();
        internal CustomResult Firefoxresult = new CustomResult();
        internal CustomResult Operaresult = new CustomResult();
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
        internal Grid BrowserCleenPanel = new Grid();
        internal maincircle Browsermaincircle1 = new maincircle();
        internal TextBlock BrowserCleenFiletype = new TextBlock();
        internal TextBlock BrowserCleenFileName = new TextBlock();
        internal Button BrowserCleenStop = new Button();
        internal Grid BrowserFinishpanel = new Grid();
        internal TextBlock Browsertotitem1 = new TextBlock();
        internal ScrollViewer browserresult = new ScrollViewer();
        internal CustomResult2 Chromeresult1 = new CustomResult2();
        internal CustomResult2 Explorerresult1 = new CustomResult2();
        internal CustomResult2 Firefoxresult1 = new CustomResult2();
        internal CustomResult2 Operaresult1 = new CustomResult2();
        internal Grid Browsernotfix = new Grid();
        internal Button BrowserFinish = new Button();
        internal Border shadow = new Border();
        internal Rectangle rectangle = new Rectangle();
        internal Canvas pnlLeftMenu = new Canvas();
        internal Border border = new Border();
        internal StackPanel leftmenuclose = new StackPanel();
        internal TextBlock txtusername = new TextBlock();
        internal TextBox txtxusername = new TextBox();
        internal CustomImagesButtom btnEdit = new CustomImagesButtom();
        internal CustomImagesButtom btnsave = new CustomImagesButtom();
        internal CustomImagesButtom btnBack = new CustomImagesButtom();
        internal TextBlock sidemenuday = new TextBlock();
        internal CustomButton uc = new CustomButton();
        internal CustomButton uc4 = new CustomButton();
        internal CustomButton uc1 = new CustomButton();
        internal CustomButton uc2 = new CustomButton();
        internal CustomButton uc3 = new CustomButton();
        internal CustomButton uc5 = new CustomButton();
        internal CustomButton uc6 = new CustomButton();
        internal CustomButton pro1 = new CustomButton();
        internal CustomButton pro2 = new CustomButton();
        internal Border ClearButtonBorder = new Border();
        /// <summary>
        /// The startup checkbox runs the trayicon handlers.
        /// </summary>
        internal CheckBox startup = new CheckBox();
        internal CheckBox warning = new CheckBox();
        internal CheckBox optimizescan = new CheckBox();
        internal CheckBox optimizeFix = new CheckBox();
        internal CheckBox Browserscan = new CheckBox();
        internal CheckBox Browserfix = new CheckBox();
        internal Border ClearButtonBorder1 = new Border();
        /// <summary>
        /// These toggles use the same handler pairs as cheTempFile11 to cheThumbFile81. A change to
        /// a shared handler affects both the scan-panel checkboxes and these settings toggles.
        /// </summary>
        internal ToggleButton cheTempFile = new ToggleButton();
        internal ToggleButton cheCacheFile2 = new ToggleButton();
        internal ToggleButton cheSearchFile3 = new ToggleButton();
        internal ToggleButton cheLogFile4 = new ToggleButton();
        internal ToggleButton chePrefetchFile5 = new ToggleButton();
        internal ToggleButton cheRecentFile6 = new ToggleButton();
        internal ToggleButton cheErrorFile7 = new ToggleButton();
        internal ToggleButton cheThumbFile8 = new ToggleButton();
        internal Border ClearButtonBorder12 = new Border();
        /// <summary>
        /// Unlike the group above, each of these ten toggles has its own Checked and Unchecked
        /// handler pair.
        /// </summary>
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
        internal Rectangle rectanglenoti = new Rectangle();
        internal Canvas pnlLeftnoti = new Canvas();
        internal Border bordernoti = new Border();
        internal StackPanel leftnoticlose = new StackPanel();
        internal Grid notinotfound = new Grid();
        internal Grid messlist = new Grid();
        internal ListBox listbox1 = new ListBox();
        internal ListBox logfilelist = new ListBox();
        internal Border messageclose = new Border();
        internal Grid chorem1 = new Grid();
        internal Grid Explore1 = new Grid();
        internal Grid Mozila1 = new Grid();
        internal Grid opera1 = new Grid();
        internal Button browercloseCancel = new Button();
        internal Button Browserclean = new Button();
        internal Border optimizebackpanel = new Border();
        internal Button optimizeCancel = new Button();
        internal Button optimizeback = new Button();
        internal Border Browserbackpanel = new Border();
        /// <summary>
        /// browserCancel runs BrowserBack_Click_3 and Browsertback runs BrowserBack_Click_2, while
        /// BrowserBack itself runs BrowserBack_Click_1. Only the numeric suffix tells the three
        /// handlers apart.
        /// </summary>
        internal Button browserCancel = new Button();
        internal Button Browsertback = new Button();
        internal Border Execlosepanel = new Border();
        internal Button execloceCancel = new Button();
        internal Button execloseback = new Button();
        /// <summary>
        /// This rectangle is added just before the stop-confirmation panels, so it sits over
        /// everything added earlier and under those panels only.
        /// </summary>
        internal Rectangle rectanglenoti1 = new Rectangle();
        /// <summary>
        /// The confirmation panels are added last in the layout list, so they draw above all the
        /// scan, result and side-menu panels. Keep them at the end.
        /// </summary>
        internal Border scanonAllpanel = new Border();
        internal TextBlock typestop = new TextBlock();
        internal Button scanonAllCancel = new Button();
        internal Button scanonAllStop = new Button();
        internal Border BrowseronAllpanel = new Border();
        internal TextBlock typeBrowserstop = new TextBlock();
        internal Button BrowseronAllCancel = new Button();
        internal Button BrowseronAllStop = new Button();

        public MainWindow()
        {
            InitializeComponent();
            InitializeStoryboards();
        }

        /// <summary>
        /// Call this once only. Every handler is attached with +=, so a second call makes each
        /// event run its handler twice. A second call also throws InvalidOperationException,
        /// because every element is still a child of the first layout Grid and a WPF element can
        /// have only one logical parent. The new Grid defines no rows or columns, so every element
        /// shares its single cell. With equal ZIndex, a Grid draws its children in Children order,
        /// so an element drawn later in the array covers the ones before it. Moving an entry
        /// earlier can hide it behind a panel, and adding a field twice throws. Loaded is attached
        /// before Content is set; this holds because Loaded is raised only after the window enters
        /// the visual tree, not during this method.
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

            var layout = new Grid();
            foreach (UIElement element in new UIElement[]
            {
                menu, optimize1, image1, dash4, OneClickOptimize, image11, dash41, BrowserCleaner, image12, dash42,
                RegistryCleaner, image13, dash43, Protect, image14, dash44, Activate, mainload, optimizepanel, statusimg,
                statusopti, optimizestatus, optimize, ui1, ui2, ui3, ui4, cheTempFile11, cheCacheFile21, cheSearchFile31,
                cheLogFile41, ui5, ui6, ui7, ui8, chePrefetchFile51, cheRecentFile61, cheErrorFile71, cheThumbFile81, main,
                txtstatus, lbllastscan, imgfirst, firstCaption, mainimg, mainCaption, regimg, registryCaption, detailsystem, detailsystem1,
                header, titleBar, home, mess, noti32, Option1, btnLinkShow, Option, btnLeftMenuShow, notificationcount1,
                Minimize, close, footer, footer1, website, numbericon, lblday, Cancle, scanpanel, mainop,
                status, tempback, tempfilecount, temptotmb, temptotclen, temptotUsed, tempstatus, tempCircleload, temptotfile, tempSkip,
                tempok, cache, Cachefilecount, Cachetotmb, Cachetotclen, CachetotUsed, Cachestatus, CacheCircleload, Cachetotfile, CacheSkip,
                Cacheok, SearchFile, Searchfilecount, Searchtotmb, Searchtotclen, SearchtotUsed, Searchstatus, SearchCircleload, Searchtotfile, SearchSkip,
                Searchok, LogFile, Logfilecount, Logtotmb, Logtotclen, LogtotUsed, Logstatus, LogCircleload, Logtotfile, LogSkip,
                Logok, PrefetchFile, Prefetchfilecount, Prefetchtotmb, Prefetchtotclen, PrefetchtotUsed, Prefetchstatus, PrefetchCircleload, Prefetchtotfile, PrefetchSkip,
                Prefetchok, RecentFile, Recentfilecount, Recenttotmb, Recenttotclen, RecenttotUsed, Recentstatus, RecentCircleload, Recenttotfile, RecentSkip,
                Recentok, ErrorFile, Errorfilecount, Errortotmb, Errortotclen, ErrortotUsed, Errorstatus, ErrorCircleload, Errortotfile, ErrorSkip,
                Errorok, ThumbnailFile, Thumbnailfilecount, Thumbnailtotmb, Thumbnailtotclen, ThumbnailtotUsed, Thumbnailstatus, ThumbnailCircleload, Thumbnailtotfile, ThumbnailSkip,
                Thumbnailok, scanresult, maincircle, searchFiletype, searchFileName, Stop, stopskip, Cacheskip, Searchskip, Logskip,
                Prefetchskip, Recentskip, Errorskip, Thumbnailskip, Stopsub, Summarypanel, panelres1244, totitem, panelres123, tempresult,
                cacheresult, searchresult, logresult, Prefetchresult, recentresult, errorresult, thumbnialresult, panelitemlist, filetype, listBoxtemp,
                listBoxcacheresult, listBoxsearchresult, listBoxlogresult, listBoxPrefetchresult, listBoxrecentresult, listBoxerrorresult, listBoxthumbnialresult, Back, Fix, backpanel,
                Backitem, CleenPanel, maincircle1, CleenFiletype, totalfileSize, CleenFileName, CleenStop, Finishpanel, totitem1, totitem2,
                totSize, cleenresultall, tempresult1, cacheresult1, searchresult1, logresult1, Prefetchresult1, recentresult1, errorresult1, thumbnialresult1,
                notfix, useditemmess, Finish, usedpanelitemlist, usedfiletype, listBoxtemp1, listBoxcacheresult1, listBoxsearchresult1, listBoxlogresult1, listBoxPrefetchresult1,
                listBoxrecentresult1, listBoxerrorresult1, listBoxthumbnialresult1, backpanel1, Backitem1, Browserscanpanel, mainopBrowser, Browserstatus, Chrome, Chromefilecount,
                Chrometotmb, Chrometotclen, Chromestatus, ChromeCircleload, Chrometotfile, ChromeSkip, Chromeok, internet, internetfilecount, internettotmb,
                internettotclen, allsta, internetstatus, internetCircleload, internettotfile, internetSkip, internetok, FirefoxFile, Firefoxfilecount, Firefoxtotmb,
                Firefoxtotclen, Firefoxstatus, FirefoxCircleload, Firefoxtotfile, FirefoxSkip, Firefoxok, OperaFile, Operafilecount, Operatotmb, Operatotclen,
                Operastatus, OperaCircleload, Operatotfile, OperaSkip, Operaok, Browserscanresult, Browsermaincircle, BrowsersearchFiletype, BrowsersearchFileName, AllStop,
                Chromeskip, Explorerskip, Firefoxskip, Operaskip, BrowserSummarypanel, Browsertotitem, Chromeresult, Explorerresult, Firefoxresult, Operaresult,
                browseritem, filebrowertype, listBoxChorm, listBoxEdge, listBoxfirefox, listBoxopera, BrowserBack, BrowserFix, backbrowserpanel, backbrowserbtn,
                BrowserCleenPanel, Browsermaincircle1, BrowserCleenFiletype, BrowserCleenFileName, BrowserCleenStop, BrowserFinishpanel, Browsertotitem1, browserresult, Chromeresult1, Explorerresult1,
                Firefoxresult1, Operaresult1, Browsernotfix, BrowserFinish, shadow, rectangle, pnlLeftMenu, border, leftmenuclose, txtusername,
                txtxusername, btnEdit, btnsave, btnBack, sidemenuday, uc, uc4, uc1, uc2, uc3,
                uc5, uc6, pro1, pro2, ClearButtonBorder, startup, warning, optimizescan, optimizeFix, Browserscan,
                Browserfix, ClearButtonBorder1, cheTempFile, cheCacheFile2, cheSearchFile3, cheLogFile4, chePrefetchFile5, cheRecentFile6, cheErrorFile7, cheThumbFile8,
                ClearButtonBorder12, cheControlFile12, cheLogFile16, cheLogFile17, cheLogFile18, cheLogFile181, cheLogFile121, cheLogFile161, cheLogFile171, cheLogFile1813,
                cheLogFile1811, rectanglenoti, pnlLeftnoti, bordernoti, leftnoticlose, notinotfound, messlist, listbox1, logfilelist, messageclose,
                chorem1, Explore1, Mozila1, opera1, browercloseCancel, Browserclean, optimizebackpanel, optimizeCancel, optimizeback, Browserbackpanel,
                browserCancel, Browsertback, Execlosepanel, execloceCancel, execloseback, rectanglenoti1, scanonAllpanel, typestop, scanonAllCancel, scanonAllStop,
                BrowseronAllpanel, typeBrowserstop, BrowseronAllCancel, BrowseronAllStop
            })
            {
                layout.Children.Add(element);
            }
            Content = layout;
        }
    }
}
