namespace FennoNo
{
    partial class Main
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox listBox5;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelESCAPE;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelHTTP;
        private System.Windows.Forms.TextBox textBoxHTTP;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button DisplayAnswer;
        private System.Windows.Forms.Button DeleteQuestion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button DeleteAnswer;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button ApplySettings;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timerSentMail;
        private System.Windows.Forms.Timer CrazyTimer;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPublicStructureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excludeFieldSearchInLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addClusterInMatrixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeNickNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeMagicWordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeSystemKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeAvatarImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAdminUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editConfigFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMimeFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editKeyCripthographyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem telexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tELEXToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem advertisingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advertisingCrazyBannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advertisingAdvertisingBannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advertisingUrlToIndexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getPublicAnswersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crazyBannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bannerNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem feedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addBugReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFeatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFeedBackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem donateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem eXITToolStripMenuItem;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.labelESCAPE = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelHTTP = new System.Windows.Forms.Label();
            this.textBoxHTTP = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.DisplayAnswer = new System.Windows.Forms.Button();
            this.DeleteQuestion = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.DeleteAnswer = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.ApplySettings = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerSentMail = new System.Windows.Forms.Timer(this.components);
            this.CrazyTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPublicStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excludeFieldSearchInLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addClusterInMatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNickNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeMagicWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeSystemKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeAvatarImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAdminUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editConfigFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMimeFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editKeyCripthographyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.telexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tELEXToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.advertisingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advertisingCrazyBannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advertisingAdvertisingBannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advertisingUrlToIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getPublicAnswersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crazyBannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bannerNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBugReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFeedBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.eXITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.accountToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.messageToolStripMenuItem,
            this.advertisingToolStripMenuItem,
            this.feedbackToolStripMenuItem,
            this.helpMenuToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(964, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadPublicStructureToolStripMenuItem,
            this.excludeFieldSearchInLineToolStripMenuItem,
            this.addClusterInMatrixToolStripMenuItem,
            this.closeStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadPublicStructureToolStripMenuItem
            // 
            this.loadPublicStructureToolStripMenuItem.Name = "loadPublicStructureToolStripMenuItem";
            this.loadPublicStructureToolStripMenuItem.Text = "Load Public Structure";
            this.loadPublicStructureToolStripMenuItem.Click += new System.EventHandler(this.loadPublicStructureToolStripMenuItem_Click);
            // 
            // excludeFieldSearchInLineToolStripMenuItem
            // 
            this.excludeFieldSearchInLineToolStripMenuItem.Name = "excludeFieldSearchInLineToolStripMenuItem";
            this.excludeFieldSearchInLineToolStripMenuItem.Text = "Exclude Field Search In Line";
            this.excludeFieldSearchInLineToolStripMenuItem.Click += new System.EventHandler(this.excludeFieldSearchInLineToolStripMenuItem_Click);
            // 
            // addClusterInMatrixToolStripMenuItem
            // 
            this.addClusterInMatrixToolStripMenuItem.Name = "addClusterInMatrixToolStripMenuItem";
            this.addClusterInMatrixToolStripMenuItem.Text = "Add Cluster In Matrix";
            this.addClusterInMatrixToolStripMenuItem.Click += new System.EventHandler(this.addClusterInMatrixToolStripMenuItem_Click);
            // 
            // closeStripMenuItem
            // 
            this.closeStripMenuItem.Name = "closeStripMenuItem";
            this.closeStripMenuItem.Text = "Close";
            this.closeStripMenuItem.Click += new System.EventHandler(this.closeStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // accountToolStripMenuItem
            // 
            this.accountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changePasswordToolStripMenuItem,
            this.changeNickNameToolStripMenuItem,
            this.changeMagicWordToolStripMenuItem,
            this.changeSystemKeyToolStripMenuItem,
            this.changeAvatarImageToolStripMenuItem,
            this.editAdminUserToolStripMenuItem});
            this.accountToolStripMenuItem.Name = "accountToolStripMenuItem";
            this.accountToolStripMenuItem.Text = "&Account";
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // changeNickNameToolStripMenuItem
            // 
            this.changeNickNameToolStripMenuItem.Name = "changeNickNameToolStripMenuItem";
            this.changeNickNameToolStripMenuItem.Text = "Change Nick Name";
            this.changeNickNameToolStripMenuItem.Click += new System.EventHandler(this.changeNickNameToolStripMenuItem_Click);
            // 
            // changeMagicWordToolStripMenuItem
            // 
            this.changeMagicWordToolStripMenuItem.Name = "changeMagicWordToolStripMenuItem";
            this.changeMagicWordToolStripMenuItem.Text = "Change Magic Word";
            this.changeMagicWordToolStripMenuItem.Click += new System.EventHandler(this.changeMagicWordToolStripMenuItem_Click);
            // 
            // changeSystemKeyToolStripMenuItem
            // 
            this.changeSystemKeyToolStripMenuItem.Name = "changeSystemKeyToolStripMenuItem";
            this.changeSystemKeyToolStripMenuItem.Text = "Change System Key";
            this.changeSystemKeyToolStripMenuItem.Click += new System.EventHandler(this.changeSystemKeyToolStripMenuItem_Click);
            // 
            // changeAvatarImageToolStripMenuItem
            // 
            this.changeAvatarImageToolStripMenuItem.Name = "changeAvatarImageToolStripMenuItem";
            this.changeAvatarImageToolStripMenuItem.Text = "Change Avatar Image";
            this.changeAvatarImageToolStripMenuItem.Click += new System.EventHandler(this.changeAvatarImageToolStripMenuItem_Click);
            // 
            // editAdminUserToolStripMenuItem
            // 
            this.editAdminUserToolStripMenuItem.Name = "editAdminUserToolStripMenuItem";
            this.editAdminUserToolStripMenuItem.Text = "Admin User";
            this.editAdminUserToolStripMenuItem.Click += new System.EventHandler(this.editAdminUserToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editConfigFileToolStripMenuItem,
            this.editMimeFileToolStripMenuItem,
            this.editKeyCripthographyToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "&Settings";
            // 
            // editConfigFileToolStripMenuItem
            // 
            this.editConfigFileToolStripMenuItem.Name = "editConfigFileToolStripMenuItem";
            this.editConfigFileToolStripMenuItem.Text = "Edit Config File";
            this.editConfigFileToolStripMenuItem.Click += new System.EventHandler(this.editConfigFileToolStripMenuItem_Click);
            // 
            // editMimeFileToolStripMenuItem
            // 
            this.editMimeFileToolStripMenuItem.Name = "editMimeFileToolStripMenuItem";
            this.editMimeFileToolStripMenuItem.Text = "Edit Mime File";
            this.editMimeFileToolStripMenuItem.Click += new System.EventHandler(this.editMimeFileToolStripMenuItem_Click);
            // 
            // editKeyCripthographyToolStripMenuItem
            // 
            this.editKeyCripthographyToolStripMenuItem.Name = "editKeyCripthographyToolStripMenuItem";
            this.editKeyCripthographyToolStripMenuItem.Text = "Edit Key Cripthography";
            this.editKeyCripthographyToolStripMenuItem.Click += new System.EventHandler(this.editKeyCripthographyToolStripMenuItem_Click);
            // 
            // messageToolStripMenuItem
            // 
            this.messageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.telexToolStripMenuItem,
            this.tELEXToolStripMenuItem1});
            this.messageToolStripMenuItem.Name = "messageToolStripMenuItem";
            this.messageToolStripMenuItem.Text = "&Telex";
            // 
            // telexToolStripMenuItem
            // 
            this.telexToolStripMenuItem.Name = "telexToolStripMenuItem";
            this.telexToolStripMenuItem.Text = "Telex";
            this.telexToolStripMenuItem.Click += new System.EventHandler(this.telexToolStripMenuItem_Click);
            // 
            // tELEXToolStripMenuItem1
            // 
            this.tELEXToolStripMenuItem1.Name = "tELEXToolStripMenuItem1";
            this.tELEXToolStripMenuItem1.Text = "TELEX Messages";
            this.tELEXToolStripMenuItem1.Click += new System.EventHandler(this.tELEXToolStripMenuItem1_Click);
            // 
            // advertisingToolStripMenuItem
            // 
            this.advertisingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advertisingCrazyBannerToolStripMenuItem,
            this.advertisingAdvertisingBannerToolStripMenuItem,
            this.advertisingUrlToIndexToolStripMenuItem,
            this.getPublicAnswersToolStripMenuItem,
            this.crazyBannerToolStripMenuItem,
            this.bannerNowToolStripMenuItem});
            this.advertisingToolStripMenuItem.Name = "advertisingToolStripMenuItem";
            this.advertisingToolStripMenuItem.Text = "A&dvertising";
            // 
            // advertisingCrazyBannerToolStripMenuItem
            // 
            this.advertisingCrazyBannerToolStripMenuItem.Name = "advertisingCrazyBannerToolStripMenuItem";
            this.advertisingCrazyBannerToolStripMenuItem.Text = "Crazy Banner";
            this.advertisingCrazyBannerToolStripMenuItem.Click += new System.EventHandler(this.advertisingCrazyBannerToolStripMenuItem_Click);
            // 
            // advertisingAdvertisingBannerToolStripMenuItem
            // 
            this.advertisingAdvertisingBannerToolStripMenuItem.Name = "advertisingAdvertisingBannerToolStripMenuItem";
            this.advertisingAdvertisingBannerToolStripMenuItem.Text = "Advertising Banner";
            this.advertisingAdvertisingBannerToolStripMenuItem.Click += new System.EventHandler(this.advertisingAdvertisingBannerToolStripMenuItem_Click);
            // 
            // advertisingUrlToIndexToolStripMenuItem
            // 
            this.advertisingUrlToIndexToolStripMenuItem.Name = "advertisingUrlToIndexToolStripMenuItem";
            this.advertisingUrlToIndexToolStripMenuItem.Text = "Url To Index";
            this.advertisingUrlToIndexToolStripMenuItem.Click += new System.EventHandler(this.advertisingUrlToIndexToolStripMenuItem_Click);
            // 
            // getPublicAnswersToolStripMenuItem
            // 
            this.getPublicAnswersToolStripMenuItem.Name = "getPublicAnswersToolStripMenuItem";
            this.getPublicAnswersToolStripMenuItem.Text = "Get Public Answers";
            this.getPublicAnswersToolStripMenuItem.Click += new System.EventHandler(this.getPublicAnswersToolStripMenuItem_Click);
            // 
            // crazyBannerToolStripMenuItem
            // 
            this.crazyBannerToolStripMenuItem.Name = "crazyBannerToolStripMenuItem";
            this.crazyBannerToolStripMenuItem.Text = "Show Crazy Banner";
            this.crazyBannerToolStripMenuItem.Click += new System.EventHandler(this.crazyBannerToolStripMenuItem_Click);
            // 
            // bannerNowToolStripMenuItem
            // 
            this.bannerNowToolStripMenuItem.Name = "bannerNowToolStripMenuItem";
            this.bannerNowToolStripMenuItem.Text = "Banner Now";
            this.bannerNowToolStripMenuItem.Click += new System.EventHandler(this.bannerNowToolStripMenuItem_Click);
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBugReportToolStripMenuItem,
            this.addFeatureToolStripMenuItem,
            this.addFeedBackToolStripMenuItem});
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Text = "Feed&back";
            // 
            // addBugReportToolStripMenuItem
            // 
            this.addBugReportToolStripMenuItem.Name = "addBugReportToolStripMenuItem";
            this.addBugReportToolStripMenuItem.Text = "Add Bug Report";
            this.addBugReportToolStripMenuItem.Click += new System.EventHandler(this.addBugReportToolStripMenuItem_Click);
            // 
            // addFeatureToolStripMenuItem
            // 
            this.addFeatureToolStripMenuItem.Name = "addFeatureToolStripMenuItem";
            this.addFeatureToolStripMenuItem.Text = "Add Feature";
            this.addFeatureToolStripMenuItem.Click += new System.EventHandler(this.addFeatureToolStripMenuItem_Click);
            // 
            // addFeedBackToolStripMenuItem
            // 
            this.addFeedBackToolStripMenuItem.Name = "addFeedBackToolStripMenuItem";
            this.addFeedBackToolStripMenuItem.Text = "Add FeedBack";
            this.addFeedBackToolStripMenuItem.Click += new System.EventHandler(this.addFeedBackToolStripMenuItem_Click);
            // 
            // helpMenuToolStripMenuItem
            // 
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.donateToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem1,
            this.eXITToolStripMenuItem});
            this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
            this.helpMenuToolStripMenuItem.Text = "&Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // donateToolStripMenuItem
            // 
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // eXITToolStripMenuItem
            // 
            this.eXITToolStripMenuItem.Name = "eXITToolStripMenuItem";
            this.eXITToolStripMenuItem.Text = "EXIT";
            this.eXITToolStripMenuItem.Click += new System.EventHandler(this.eXITToolStripMenuItem_Click_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 32);
            this.label3.Text = "Groups";
            this.label3.Name = "label3";
            this.label3.TabIndex = 1;
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(10, 50);
            this.listBox3.Size = new System.Drawing.Size(300, 121);
            this.listBox3.Name = "listBox3";
            this.listBox3.TabIndex = 2;
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            this.listBox3.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.listBox3_ControlAdded);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(10, 175);
            this.button6.Size = new System.Drawing.Size(70, 25);
            this.button6.Text = "+ Group";
            this.button6.Name = "button6";
            this.button6.TabIndex = 3;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(85, 175);
            this.button4.Size = new System.Drawing.Size(70, 25);
            this.button4.Text = "Edit";
            this.button4.Name = "button4";
            this.button4.TabIndex = 4;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(160, 175);
            this.button5.Size = new System.Drawing.Size(70, 25);
            this.button5.Text = "Delete";
            this.button5.Name = "button5";
            this.button5.TabIndex = 5;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 207);
            this.label4.Text = "Items";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.Location = new System.Drawing.Point(10, 225);
            this.listBox4.Size = new System.Drawing.Size(300, 121);
            this.listBox4.Name = "listBox4";
            this.listBox4.TabIndex = 7;
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(10, 350);
            this.button7.Size = new System.Drawing.Size(70, 25);
            this.button7.Text = "New Item";
            this.button7.Name = "button7";
            this.button7.TabIndex = 8;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(85, 350);
            this.button10.Size = new System.Drawing.Size(70, 25);
            this.button10.Text = "+ Item";
            this.button10.Name = "button10";
            this.button10.TabIndex = 9;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(160, 350);
            this.button8.Size = new System.Drawing.Size(70, 25);
            this.button8.Text = "Edit";
            this.button8.Name = "button8";
            this.button8.TabIndex = 10;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(235, 350);
            this.button9.Size = new System.Drawing.Size(70, 25);
            this.button9.Text = "Delete";
            this.button9.Name = "button9";
            this.button9.TabIndex = 11;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 382);
            this.label5.Text = "Fields";
            this.label5.Name = "label5";
            this.label5.TabIndex = 12;
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.Location = new System.Drawing.Point(10, 400);
            this.listBox5.Size = new System.Drawing.Size(300, 121);
            this.listBox5.Name = "listBox5";
            this.listBox5.TabIndex = 13;
            this.listBox5.SelectedIndexChanged += new System.EventHandler(this.listBox5_SelectedIndexChanged);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(10, 525);
            this.button11.Size = new System.Drawing.Size(70, 25);
            this.button11.Text = "New Field";
            this.button11.Name = "button11";
            this.button11.TabIndex = 14;
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(85, 525);
            this.button14.Size = new System.Drawing.Size(70, 25);
            this.button14.Text = "+ Field";
            this.button14.Name = "button14";
            this.button14.TabIndex = 15;
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(160, 525);
            this.button12.Size = new System.Drawing.Size(70, 25);
            this.button12.Text = "Edit";
            this.button12.Name = "button12";
            this.button12.TabIndex = 16;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(235, 525);
            this.button13.Size = new System.Drawing.Size(70, 25);
            this.button13.Text = "Delete";
            this.button13.Name = "button13";
            this.button13.TabIndex = 17;
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton10);
            this.panel3.Controls.Add(this.radioButton11);
            this.panel3.Controls.Add(this.radioButton12);
            this.panel3.Controls.Add(this.radioButton13);
            this.panel3.Location = new System.Drawing.Point(330, 30);
            this.panel3.Size = new System.Drawing.Size(620, 28);
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 18;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(0, 2);
            this.radioButton10.Size = new System.Drawing.Size(140, 22);
            this.radioButton10.Text = "My Questions";
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabIndex = 19;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(150, 2);
            this.radioButton11.Size = new System.Drawing.Size(140, 22);
            this.radioButton11.Text = "Search In Line";
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.TabIndex = 20;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(300, 2);
            this.radioButton12.Size = new System.Drawing.Size(140, 22);
            this.radioButton12.Text = "File";
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.TabIndex = 21;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.Location = new System.Drawing.Point(450, 2);
            this.radioButton13.Size = new System.Drawing.Size(140, 22);
            this.radioButton13.Text = "Url";
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.TabIndex = 22;
            this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(330, 65);
            this.label1.Text = "File Description >_";
            this.label1.Name = "label1";
            this.label1.TabIndex = 23;
            // 
            // labelESCAPE
            // 
            this.labelESCAPE.AutoSize = true;
            this.labelESCAPE.Location = new System.Drawing.Point(700, 65);
            this.labelESCAPE.Text = "Start with * to search all answer tables";
            this.labelESCAPE.Visible = false;
            this.labelESCAPE.Name = "labelESCAPE";
            this.labelESCAPE.TabIndex = 24;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(330, 83);
            this.textBox1.Size = new System.Drawing.Size(620, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 25;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // labelHTTP
            // 
            this.labelHTTP.AutoSize = true;
            this.labelHTTP.Location = new System.Drawing.Point(330, 110);
            this.labelHTTP.Text = "Url :";
            this.labelHTTP.Visible = false;
            this.labelHTTP.Name = "labelHTTP";
            this.labelHTTP.TabIndex = 26;
            // 
            // textBoxHTTP
            // 
            this.textBoxHTTP.Enabled = false;
            this.textBoxHTTP.Location = new System.Drawing.Point(370, 107);
            this.textBoxHTTP.Size = new System.Drawing.Size(580, 20);
            this.textBoxHTTP.Visible = false;
            this.textBoxHTTP.Name = "textBoxHTTP";
            this.textBoxHTTP.TabIndex = 27;
            this.textBoxHTTP.TextChanged += new System.EventHandler(this.textBoxHTTP_TextChanged);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(330, 135);
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.Text = "Upload";
            this.button1.Name = "button1";
            this.button1.TabIndex = 28;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(330, 135);
            this.button15.Size = new System.Drawing.Size(90, 25);
            this.button15.Text = "Search";
            this.button15.Visible = false;
            this.button15.Name = "button15";
            this.button15.TabIndex = 29;
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(425, 135);
            this.button17.Size = new System.Drawing.Size(30, 25);
            this.button17.Text = "*";
            this.button17.Name = "button17";
            this.button17.TabIndex = 30;
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(460, 135);
            this.button16.Size = new System.Drawing.Size(90, 25);
            this.button16.Text = "Clusters";
            this.button16.Name = "button16";
            this.button16.TabIndex = 31;
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(555, 135);
            this.button2.Size = new System.Drawing.Size(190, 25);
            this.button2.Text = "Refresh My File Description";
            this.button2.Name = "button2";
            this.button2.TabIndex = 32;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(330, 167);
            this.label9.Text = "Encryption :";
            this.label9.Name = "label9";
            this.label9.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton6);
            this.panel2.Controls.Add(this.radioButton7);
            this.panel2.Controls.Add(this.radioButton8);
            this.panel2.Controls.Add(this.radioButton9);
            this.panel2.Location = new System.Drawing.Point(410, 162);
            this.panel2.Size = new System.Drawing.Size(540, 24);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 34;
            // 
            // radioButton6
            // 
            this.radioButton6.Checked = true;
            this.radioButton6.Location = new System.Drawing.Point(0, 1);
            this.radioButton6.Size = new System.Drawing.Size(105, 22);
            this.radioButton6.Text = "No";
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.TabIndex = 35;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(110, 1);
            this.radioButton7.Size = new System.Drawing.Size(105, 22);
            this.radioButton7.Text = "Internal Key";
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.TabIndex = 36;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(220, 1);
            this.radioButton8.Size = new System.Drawing.Size(105, 22);
            this.radioButton8.Text = "External Key";
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.TabIndex = 37;
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(330, 1);
            this.radioButton9.Size = new System.Drawing.Size(105, 22);
            this.radioButton9.Text = "Private Key";
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.TabIndex = 38;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(330, 192);
            this.checkBox1.Text = "Auto refresh (s)";
            this.checkBox1.Visible = false;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 39;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(450, 190);
            this.comboBox1.Size = new System.Drawing.Size(60, 21);
            this.comboBox1.Visible = false;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TabIndex = 40;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(520, 193);
            this.label12.Text = "Rows :";
            this.label12.Visible = false;
            this.label12.Name = "label12";
            this.label12.TabIndex = 41;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(560, 190);
            this.comboBox3.Size = new System.Drawing.Size(70, 21);
            this.comboBox3.Visible = false;
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.TabIndex = 42;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(640, 193);
            this.label13.Text = "Days :";
            this.label13.Visible = false;
            this.label13.Name = "label13";
            this.label13.TabIndex = 43;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(680, 190);
            this.comboBox4.Size = new System.Drawing.Size(70, 21);
            this.comboBox4.Visible = false;
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.TabIndex = 44;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(760, 193);
            this.label14.Text = "(ALL = no limit)";
            this.label14.Visible = false;
            this.label14.Name = "label14";
            this.label14.TabIndex = 45;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(330, 217);
            this.checkBox2.Text = "Auto refresh answers (s)";
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 46;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(500, 215);
            this.comboBox2.Size = new System.Drawing.Size(60, 21);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.TabIndex = 47;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(580, 217);
            this.checkBox3.Text = "Use exclude list";
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabIndex = 48;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(330, 245);
            this.listBox1.Size = new System.Drawing.Size(620, 121);
            this.listBox1.Name = "listBox1";
            this.listBox1.TabIndex = 49;
            // 
            // DisplayAnswer
            // 
            this.DisplayAnswer.Location = new System.Drawing.Point(330, 370);
            this.DisplayAnswer.Size = new System.Drawing.Size(120, 25);
            this.DisplayAnswer.Text = "Display Answer";
            this.DisplayAnswer.Name = "DisplayAnswer";
            this.DisplayAnswer.TabIndex = 50;
            this.DisplayAnswer.UseVisualStyleBackColor = true;
            this.DisplayAnswer.Click += new System.EventHandler(this.DisplayAnswer_Click);
            // 
            // DeleteQuestion
            // 
            this.DeleteQuestion.Location = new System.Drawing.Point(455, 370);
            this.DeleteQuestion.Size = new System.Drawing.Size(120, 25);
            this.DeleteQuestion.Text = "Delete Question";
            this.DeleteQuestion.Name = "DeleteQuestion";
            this.DeleteQuestion.TabIndex = 51;
            this.DeleteQuestion.UseVisualStyleBackColor = true;
            this.DeleteQuestion.Click += new System.EventHandler(this.DeleteQuestion_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 402);
            this.label2.Text = "Files Description";
            this.label2.Name = "label2";
            this.label2.TabIndex = 52;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.Location = new System.Drawing.Point(330, 420);
            this.listBox2.Size = new System.Drawing.Size(620, 108);
            this.listBox2.Name = "listBox2";
            this.listBox2.TabIndex = 53;
            this.listBox2.DoubleClick += new System.EventHandler(this.listBox2_DoubleClick);
            // 
            // DeleteAnswer
            // 
            this.DeleteAnswer.Location = new System.Drawing.Point(330, 532);
            this.DeleteAnswer.Size = new System.Drawing.Size(120, 25);
            this.DeleteAnswer.Text = "Delete Answer";
            this.DeleteAnswer.Name = "DeleteAnswer";
            this.DeleteAnswer.TabIndex = 54;
            this.DeleteAnswer.UseVisualStyleBackColor = true;
            this.DeleteAnswer.Click += new System.EventHandler(this.DeleteAnswer_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(330, 563);
            this.radioButton1.Size = new System.Drawing.Size(90, 22);
            this.radioButton1.Text = "Public";
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 55;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged_1);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(425, 563);
            this.radioButton2.Size = new System.Drawing.Size(90, 22);
            this.radioButton2.Text = "Public 1";
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 56;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(520, 563);
            this.radioButton3.Size = new System.Drawing.Size(90, 22);
            this.radioButton3.Text = "Private";
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabIndex = 57;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(615, 563);
            this.radioButton4.Size = new System.Drawing.Size(90, 22);
            this.radioButton4.Text = "Restricted";
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabIndex = 58;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(710, 563);
            this.radioButton5.Size = new System.Drawing.Size(90, 22);
            this.radioButton5.Text = "Hidden";
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.TabIndex = 59;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(330, 592);
            this.label6.Text = "Description :";
            this.label6.Name = "label6";
            this.label6.TabIndex = 60;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(420, 589);
            this.textBox2.Size = new System.Drawing.Size(530, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.TabIndex = 61;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(330, 617);
            this.label7.Text = "Restriction :";
            this.label7.Name = "label7";
            this.label7.TabIndex = 62;
            // 
            // textBox3
            // 
            this.textBox3.Enabled = false;
            this.textBox3.Location = new System.Drawing.Point(420, 614);
            this.textBox3.Size = new System.Drawing.Size(530, 20);
            this.textBox3.Name = "textBox3";
            this.textBox3.TabIndex = 63;
            // 
            // ApplySettings
            // 
            this.ApplySettings.Location = new System.Drawing.Point(830, 640);
            this.ApplySettings.Size = new System.Drawing.Size(120, 25);
            this.ApplySettings.Text = "Apply Settings";
            this.ApplySettings.Name = "ApplySettings";
            this.ApplySettings.TabIndex = 64;
            this.ApplySettings.UseVisualStyleBackColor = true;
            this.ApplySettings.Click += new System.EventHandler(this.ApplySettings_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timerSentMail
            // 
            this.timerSentMail.Interval = 1000;
            this.timerSentMail.Tick += new System.EventHandler(this.timerSentMail_Tick);
            // 
            // CrazyTimer
            // 
            this.CrazyTimer.Tick += new System.EventHandler(this.CrazyTimer_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 680);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listBox4);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.listBox5);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelESCAPE);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelHTTP);
            this.Controls.Add(this.textBoxHTTP);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.button17);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.DisplayAnswer);
            this.Controls.Add(this.DeleteQuestion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.DeleteAnswer);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.ApplySettings);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FennoNo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosingEventHandler);
            this.Load += new System.EventHandler(this.Main_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
