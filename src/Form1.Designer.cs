namespace domofon2
    {
    partial class Form1
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.comboPort = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonModel = new System.Windows.Forms.Button();
            this.buttonSmsList = new System.Windows.Forms.Button();
            this.buttonAnswer = new System.Windows.Forms.Button();
            this.buttonHangUp = new System.Windows.Forms.Button();
            this.buttonATCommands = new System.Windows.Forms.Button();
            this.buttonPhoneBook = new System.Windows.Forms.Button();
            this.labelSms = new System.Windows.Forms.Label();
            this.textSmsNumber = new System.Windows.Forms.TextBox();
            this.textSmsText = new System.Windows.Forms.TextBox();
            this.buttonSendSms = new System.Windows.Forms.Button();
            this.labelPhoneBook = new System.Windows.Forms.Label();
            this.textPhoneBookName = new System.Windows.Forms.TextBox();
            this.textPhoneBookNumber = new System.Windows.Forms.TextBox();
            this.buttonAddToPhoneBook = new System.Windows.Forms.Button();
            this.labelUssd = new System.Windows.Forms.Label();
            this.textUssd = new System.Windows.Forms.TextBox();
            this.buttonUssd = new System.Windows.Forms.Button();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.groupContacts = new System.Windows.Forms.GroupBox();
            this.listContacts = new System.Windows.Forms.ListBox();
            this.labelContact = new System.Windows.Forms.Label();
            this.textPrefix = new System.Windows.Forms.TextBox();
            this.textNumber = new System.Windows.Forms.TextBox();
            this.textAction = new System.Windows.Forms.TextBox();
            this.buttonAddContact = new System.Windows.Forms.Button();
            this.buttonSetAction = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.groupContacts.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPort
            // 
            this.comboPort.Location = new System.Drawing.Point(12, 12);
            this.comboPort.Name = "comboPort";
            this.comboPort.Size = new System.Drawing.Size(150, 21);
            this.comboPort.TabIndex = 0;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(168, 10);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(90, 23);
            this.buttonConnect.TabIndex = 1;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(264, 10);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(90, 23);
            this.buttonDisconnect.TabIndex = 2;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonModel
            // 
            this.buttonModel.Location = new System.Drawing.Point(12, 41);
            this.buttonModel.Name = "buttonModel";
            this.buttonModel.Size = new System.Drawing.Size(90, 23);
            this.buttonModel.TabIndex = 3;
            this.buttonModel.Text = "Model";
            this.buttonModel.Click += new System.EventHandler(this.buttonModel_Click);
            // 
            // buttonSmsList
            // 
            this.buttonSmsList.Location = new System.Drawing.Point(108, 41);
            this.buttonSmsList.Name = "buttonSmsList";
            this.buttonSmsList.Size = new System.Drawing.Size(90, 23);
            this.buttonSmsList.TabIndex = 4;
            this.buttonSmsList.Text = "SMS list";
            this.buttonSmsList.Click += new System.EventHandler(this.buttonSmsList_Click);
            // 
            // buttonAnswer
            // 
            this.buttonAnswer.Location = new System.Drawing.Point(204, 41);
            this.buttonAnswer.Name = "buttonAnswer";
            this.buttonAnswer.Size = new System.Drawing.Size(90, 23);
            this.buttonAnswer.TabIndex = 5;
            this.buttonAnswer.Text = "Answer";
            this.buttonAnswer.Click += new System.EventHandler(this.buttonAnswer_Click);
            // 
            // buttonHangUp
            // 
            this.buttonHangUp.Location = new System.Drawing.Point(300, 41);
            this.buttonHangUp.Name = "buttonHangUp";
            this.buttonHangUp.Size = new System.Drawing.Size(90, 23);
            this.buttonHangUp.TabIndex = 6;
            this.buttonHangUp.Text = "Hang up";
            this.buttonHangUp.Click += new System.EventHandler(this.buttonHangUp_Click);
            // 
            // buttonATCommands
            // 
            this.buttonATCommands.Location = new System.Drawing.Point(12, 70);
            this.buttonATCommands.Name = "buttonATCommands";
            this.buttonATCommands.Size = new System.Drawing.Size(90, 23);
            this.buttonATCommands.TabIndex = 7;
            this.buttonATCommands.Text = "AT commands";
            this.buttonATCommands.Click += new System.EventHandler(this.buttonATCommands_Click);
            // 
            // buttonPhoneBook
            // 
            this.buttonPhoneBook.Location = new System.Drawing.Point(108, 70);
            this.buttonPhoneBook.Name = "buttonPhoneBook";
            this.buttonPhoneBook.Size = new System.Drawing.Size(90, 23);
            this.buttonPhoneBook.TabIndex = 8;
            this.buttonPhoneBook.Text = "Phone book";
            this.buttonPhoneBook.Click += new System.EventHandler(this.buttonPhoneBook_Click);
            // 
            // labelSms
            // 
            this.labelSms.AutoSize = true;
            this.labelSms.Location = new System.Drawing.Point(12, 104);
            this.labelSms.Name = "labelSms";
            this.labelSms.Size = new System.Drawing.Size(95, 13);
            this.labelSms.TabIndex = 9;
            this.labelSms.Text = "SMS number, text:";
            // 
            // textSmsNumber
            // 
            this.textSmsNumber.Location = new System.Drawing.Point(118, 101);
            this.textSmsNumber.Name = "textSmsNumber";
            this.textSmsNumber.Size = new System.Drawing.Size(100, 20);
            this.textSmsNumber.TabIndex = 10;
            // 
            // textSmsText
            // 
            this.textSmsText.Location = new System.Drawing.Point(224, 101);
            this.textSmsText.Name = "textSmsText";
            this.textSmsText.Size = new System.Drawing.Size(130, 20);
            this.textSmsText.TabIndex = 11;
            // 
            // buttonSendSms
            // 
            this.buttonSendSms.Location = new System.Drawing.Point(360, 99);
            this.buttonSendSms.Name = "buttonSendSms";
            this.buttonSendSms.Size = new System.Drawing.Size(110, 23);
            this.buttonSendSms.TabIndex = 12;
            this.buttonSendSms.Text = "Send SMS";
            this.buttonSendSms.Click += new System.EventHandler(this.buttonSendSms_Click);
            // 
            // labelPhoneBook
            // 
            this.labelPhoneBook.AutoSize = true;
            this.labelPhoneBook.Location = new System.Drawing.Point(12, 133);
            this.labelPhoneBook.Name = "labelPhoneBook";
            this.labelPhoneBook.Size = new System.Drawing.Size(77, 13);
            this.labelPhoneBook.TabIndex = 13;
            this.labelPhoneBook.Text = "Name, number:";
            // 
            // textPhoneBookName
            // 
            this.textPhoneBookName.Location = new System.Drawing.Point(118, 130);
            this.textPhoneBookName.Name = "textPhoneBookName";
            this.textPhoneBookName.Size = new System.Drawing.Size(100, 20);
            this.textPhoneBookName.TabIndex = 14;
            // 
            // textPhoneBookNumber
            // 
            this.textPhoneBookNumber.Location = new System.Drawing.Point(224, 130);
            this.textPhoneBookNumber.Name = "textPhoneBookNumber";
            this.textPhoneBookNumber.Size = new System.Drawing.Size(130, 20);
            this.textPhoneBookNumber.TabIndex = 15;
            // 
            // buttonAddToPhoneBook
            // 
            this.buttonAddToPhoneBook.Location = new System.Drawing.Point(360, 128);
            this.buttonAddToPhoneBook.Name = "buttonAddToPhoneBook";
            this.buttonAddToPhoneBook.Size = new System.Drawing.Size(110, 23);
            this.buttonAddToPhoneBook.TabIndex = 16;
            this.buttonAddToPhoneBook.Text = "Add to phone book";
            this.buttonAddToPhoneBook.Click += new System.EventHandler(this.buttonAddToPhoneBook_Click);
            // 
            // labelUssd
            // 
            this.labelUssd.AutoSize = true;
            this.labelUssd.Location = new System.Drawing.Point(12, 162);
            this.labelUssd.Name = "labelUssd";
            this.labelUssd.Size = new System.Drawing.Size(63, 13);
            this.labelUssd.TabIndex = 17;
            this.labelUssd.Text = "USSD code:";
            // 
            // textUssd
            // 
            this.textUssd.Location = new System.Drawing.Point(118, 159);
            this.textUssd.Name = "textUssd";
            this.textUssd.Size = new System.Drawing.Size(100, 20);
            this.textUssd.TabIndex = 18;
            // 
            // buttonUssd
            // 
            this.buttonUssd.Location = new System.Drawing.Point(224, 157);
            this.buttonUssd.Name = "buttonUssd";
            this.buttonUssd.Size = new System.Drawing.Size(90, 23);
            this.buttonUssd.TabIndex = 19;
            this.buttonUssd.Text = "USSD";
            this.buttonUssd.Click += new System.EventHandler(this.buttonUssd_Click);
            // 
            // textOutput
            // 
            this.textOutput.Location = new System.Drawing.Point(12, 188);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ReadOnly = true;
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOutput.Size = new System.Drawing.Size(458, 230);
            this.textOutput.TabIndex = 20;
            // 
            // groupContacts
            // 
            this.groupContacts.Controls.Add(this.buttonDelete);
            this.groupContacts.Controls.Add(this.buttonSetAction);
            this.groupContacts.Controls.Add(this.buttonAddContact);
            this.groupContacts.Controls.Add(this.textAction);
            this.groupContacts.Controls.Add(this.textNumber);
            this.groupContacts.Controls.Add(this.textPrefix);
            this.groupContacts.Controls.Add(this.labelContact);
            this.groupContacts.Controls.Add(this.listContacts);
            this.groupContacts.Location = new System.Drawing.Point(482, 6);
            this.groupContacts.Name = "groupContacts";
            this.groupContacts.Size = new System.Drawing.Size(206, 412);
            this.groupContacts.TabIndex = 21;
            this.groupContacts.Text = "Contacts";
            // 
            // listContacts
            // 
            this.listContacts.Location = new System.Drawing.Point(6, 19);
            this.listContacts.Name = "listContacts";
            this.listContacts.Size = new System.Drawing.Size(194, 225);
            this.listContacts.TabIndex = 0;
            // 
            // labelContact
            // 
            this.labelContact.AutoSize = true;
            this.labelContact.Location = new System.Drawing.Point(6, 250);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(119, 13);
            this.labelContact.TabIndex = 1;
            this.labelContact.Text = "Prefix, number, action:";
            // 
            // textPrefix
            // 
            this.textPrefix.Location = new System.Drawing.Point(6, 266);
            this.textPrefix.Name = "textPrefix";
            this.textPrefix.Size = new System.Drawing.Size(40, 20);
            this.textPrefix.TabIndex = 2;
            this.textPrefix.Text = "+48";
            // 
            // textNumber
            // 
            this.textNumber.Location = new System.Drawing.Point(52, 266);
            this.textNumber.Name = "textNumber";
            this.textNumber.Size = new System.Drawing.Size(148, 20);
            this.textNumber.TabIndex = 3;
            // 
            // textAction
            // 
            this.textAction.Location = new System.Drawing.Point(6, 292);
            this.textAction.Name = "textAction";
            this.textAction.Size = new System.Drawing.Size(194, 20);
            this.textAction.TabIndex = 4;
            // 
            // buttonAddContact
            // 
            this.buttonAddContact.Location = new System.Drawing.Point(6, 318);
            this.buttonAddContact.Name = "buttonAddContact";
            this.buttonAddContact.Size = new System.Drawing.Size(60, 23);
            this.buttonAddContact.TabIndex = 5;
            this.buttonAddContact.Text = "Add";
            this.buttonAddContact.Click += new System.EventHandler(this.buttonAddContact_Click);
            // 
            // buttonSetAction
            // 
            this.buttonSetAction.Location = new System.Drawing.Point(72, 318);
            this.buttonSetAction.Name = "buttonSetAction";
            this.buttonSetAction.Size = new System.Drawing.Size(70, 23);
            this.buttonSetAction.TabIndex = 6;
            this.buttonSetAction.Text = "Set action";
            this.buttonSetAction.Click += new System.EventHandler(this.buttonSetAction_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(148, 318);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(52, 23);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 430);
            this.Controls.Add(this.groupContacts);
            this.Controls.Add(this.textOutput);
            this.Controls.Add(this.buttonUssd);
            this.Controls.Add(this.textUssd);
            this.Controls.Add(this.labelUssd);
            this.Controls.Add(this.buttonAddToPhoneBook);
            this.Controls.Add(this.textPhoneBookNumber);
            this.Controls.Add(this.textPhoneBookName);
            this.Controls.Add(this.labelPhoneBook);
            this.Controls.Add(this.buttonSendSms);
            this.Controls.Add(this.textSmsText);
            this.Controls.Add(this.textSmsNumber);
            this.Controls.Add(this.labelSms);
            this.Controls.Add(this.buttonPhoneBook);
            this.Controls.Add(this.buttonATCommands);
            this.Controls.Add(this.buttonHangUp);
            this.Controls.Add(this.buttonAnswer);
            this.Controls.Add(this.buttonSmsList);
            this.Controls.Add(this.buttonModel);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.comboPort);
            this.Name = "Form1";
            this.Text = "domofon2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupContacts.ResumeLayout(false);
            this.groupContacts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.ComboBox comboPort;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonModel;
        private System.Windows.Forms.Button buttonSmsList;
        private System.Windows.Forms.Button buttonAnswer;
        private System.Windows.Forms.Button buttonHangUp;
        private System.Windows.Forms.Button buttonATCommands;
        private System.Windows.Forms.Button buttonPhoneBook;
        private System.Windows.Forms.Label labelSms;
        private System.Windows.Forms.TextBox textSmsNumber;
        private System.Windows.Forms.TextBox textSmsText;
        private System.Windows.Forms.Button buttonSendSms;
        private System.Windows.Forms.Label labelPhoneBook;
        private System.Windows.Forms.TextBox textPhoneBookName;
        private System.Windows.Forms.TextBox textPhoneBookNumber;
        private System.Windows.Forms.Button buttonAddToPhoneBook;
        private System.Windows.Forms.Label labelUssd;
        private System.Windows.Forms.TextBox textUssd;
        private System.Windows.Forms.Button buttonUssd;
        private System.Windows.Forms.TextBox textOutput;
        private System.Windows.Forms.GroupBox groupContacts;
        private System.Windows.Forms.ListBox listContacts;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.TextBox textPrefix;
        private System.Windows.Forms.TextBox textNumber;
        private System.Windows.Forms.TextBox textAction;
        private System.Windows.Forms.Button buttonAddContact;
        private System.Windows.Forms.Button buttonSetAction;
        private System.Windows.Forms.Button buttonDelete;
        }
    }
