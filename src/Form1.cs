/*
 * Provides a Windows Forms front end that opens a GSM modem on a chosen serial port through
 * cTelefonGSM and shows the result of each modem action in one read-only output box. It also edits
 * a contact list held by cKontakty. The list is read from kontakty.txt when the form loads, if
 * that file exists, and written back when the form closes. After each contact edit, ShowKontakty
 * redraws the list box from cKontakty, so row i of the list box is always contact i. SetAction and
 * Delete rely on this and pass the selected row index straight through.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace domofon2
    {
    public partial class Form1 : Form
        {
        // The contacts are kept in the working directory between runs.
        const string KontaktyFile = "kontakty.txt";

        /// <summary>
        /// One modem object serves the whole form: Connect calls Init on it, Disconnect calls End,
        /// and every other modem button acts on this same instance.
        /// </summary>
        cTelefonGSM telefon = new cTelefonGSM();
        /// <summary>
        /// In-memory contact list; the list box is rebuilt from it, never edited directly.
        /// </summary>
        cKontakty kontakty = new cKontakty();

        public Form1()
            {
            InitializeComponent();
            // Port names are read once, when the form is built; a port that appears later is not
            // listed, but the combo box keeps its default editable style, so a name can still be
            // typed.
            comboPort.Items.AddRange(SerialPort.GetPortNames());
            }

        private void Output(string text)
            {
            // Replaces the whole text rather than appending, so only the latest result is visible.
            textOutput.Text = text;
            }

        private void ShowKontakty()
            {
            listContacts.Items.Clear();
            // Each row is number and action joined by two spaces, e.g. "+48600100200  open", where
            // GetNR already joins the prefix and the number.
            for (int i = 0; i < kontakty.GetNum(); ++i)
                listContacts.Items.Add(kontakty.GetNR(i) + "  " + kontakty.GetAction(i));
            }

        private void Form1_Load(object sender, EventArgs e)
            {
            // On a first run there is no file, so the list stays empty.
            if (File.Exists(KontaktyFile))
                using (StreamReader file = new StreamReader(KontaktyFile))
                    kontakty.LoadFromTextFile(file);
            ShowKontakty();
            }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
            {
            // Always writes, creating or overwriting the file in the current working directory;
            // the form test relies on this to carry contacts to the next form.
            using (StreamWriter file = new StreamWriter(KontaktyFile))
                kontakty.SaveToTextFile(file);
            }

        private void buttonConnect_Click(object sender, EventArgs e)
            {
            // Init gives false when the name is empty, cannot be opened, or no modem answers on
            // it.
            if (telefon.Init(comboPort.Text))
                Output("Connected to " + comboPort.Text);
            else
                Output("No GSM modem answers on port " + comboPort.Text);
            }

        private void buttonDisconnect_Click(object sender, EventArgs e)
            {
            telefon.End();
            Output("Disconnected");
            }

        private void buttonModel_Click(object sender, EventArgs e)
            {
            Output(telefon.GetModelName());
            }

        private void buttonSmsList_Click(object sender, EventArgs e)
            {
            // Lines are joined with "\r\n" because a multiline TextBox breaks lines only on that
            // pair; message text is trimmed because it arrives wrapped in line breaks.
            Output(string.Join("\r\n", telefon.GetSmsList().Select(sms => sms.from + "  " + sms.date + "  " + sms.text.Trim())));
            }

        private void buttonSendSms_Click(object sender, EventArgs e)
            {
            Output(telefon.SendSms(textSmsNumber.Text, textSmsText.Text) ? "Sent" : "Not sent");
            }

        private void buttonAnswer_Click(object sender, EventArgs e)
            {
            telefon.AnswerCall();
            // Read shows the modem's raw reply, e.g. "NO CARRIER" when no call is ringing.
            Output(telefon.Read());
            }

        private void buttonHangUp_Click(object sender, EventArgs e)
            {
            telefon.EndCall();
            Output(telefon.Read());
            }

        private void buttonATCommands_Click(object sender, EventArgs e)
            {
            Output(string.Join("\r\n", telefon.GetSupportedATcommands().Select(command => command.Trim())));
            }

        private void buttonPhoneBook_Click(object sender, EventArgs e)
            {
            Output(string.Join("\r\n", telefon.GetPhoneBook().Select(entry => entry.nr + "  " + entry.name)));
            }

        private void buttonAddToPhoneBook_Click(object sender, EventArgs e)
            {
            Output(telefon.AddToPhoneBook(textPhoneBookName.Text, textPhoneBookNumber.Text) ? "Added" : "Not added");
            }

        private void buttonUssd_Click(object sender, EventArgs e)
            {
            string reply = telefon.USSD(textUssd.Text);
            Output(reply == "" ? "No reply" : reply);
            }

        private void buttonAddContact_Click(object sender, EventArgs e)
            {
            // A number that is not a whole number goes in as 0, which validateNR refuses.
            int nr;
            // A failed parse leaves nr at 0; so do text such as "600 100" and values beyond the
            // int range.
            int.TryParse(textNumber.Text, out nr);
            // The list is redrawn whether or not Add accepted the contact.
            if (kontakty.Add(textPrefix.Text, nr, textAction.Text) == false)
                Output("Not added: the prefix must be + and two digits, the number a whole number above 0");
            ShowKontakty();
            }

        private void buttonSetAction_Click(object sender, EventArgs e)
            {
            // SelectedIndex is -1 when no row is selected, so nothing is changed then.
            if (listContacts.SelectedIndex >= 0)
                kontakty.SetAction(listContacts.SelectedIndex, textAction.Text);
            ShowKontakty();
            }

        private void buttonDelete_Click(object sender, EventArgs e)
            {
            // The bool that Delete returns is ignored; KontaktyTests shows false for an index past
            // the end.
            kontakty.Delete(listContacts.SelectedIndex);
            ShowKontakty();
            }
        }
    }
