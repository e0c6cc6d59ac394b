using System;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// Adds or edits a card terminal: its name, device, link method, connection and address
    /// (IP:port for a network link, the COM port for a serial one) and terminal number.
    /// </summary>
    public partial class PosAddForm : LocalForm
    {
        /// <summary>
        /// The connection types by number (Pos.ConType): 1 and 3 are reached at an IP address,
        /// 2 and 4 at a COM port.
        /// </summary>
        public static readonly string[] ConTypes = { "شبکه (IP)", "پورت سریال (COM)", "شبکه بی سیم (IP)", "USB (COM)" };

        private readonly int _id;

        public PosAddForm(int id)
        {
            InitializeComponent();
            _id = id;
            cmbDevice.Items.AddRange(Pos.PosDeviceList.Select(d => d.Name).ToArray());
            cmbMethod.Items.AddRange(Pos.MethodList);
            cmbConType.Items.AddRange(ConTypes);
            cmbDevice.SelectedIndex = cmbMethod.SelectedIndex = cmbConType.SelectedIndex = 0;
            if (_id != 0)
            {
                Pos pos = Pos.Get(_id);
                txtName.Text = pos.Name;
                cmbDevice.SelectedIndex = Math.Max(0, Array.FindIndex(Pos.PosDeviceList, d => d.ID == pos.DeviceID));
                cmbMethod.SelectedIndex = Math.Max(0, pos.MethodID - 1);
                cmbConType.SelectedIndex = Math.Max(0, pos.ConType - 1);
                txtIP.Text = pos.IP;
                txtCom.Text = pos.Com;
                txtTerminal.Text = pos.Terminal;
            }
        }

        private bool UsesIP
        {
            get { return cmbConType.SelectedIndex % 2 == 0; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!vpMainValidator.Validate()) return;
            var pos = new Pos(_id, txtName.Text)
            {
                DeviceID = Pos.PosDeviceList[cmbDevice.SelectedIndex].ID,
                MethodID = cmbMethod.SelectedIndex + 1,
                ConType = cmbConType.SelectedIndex + 1,
                IP = txtIP.Text,
                Com = txtCom.Text,
                Terminal = txtTerminal.Text,
                Status = true
            };
            if (_id == 0)
                Pos.Insert(pos);
            else
                Pos.Update(pos);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vpMainValidator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control == txtName && txtName.Text.Trim() != "" && Pos.CheckDuplicate(_id, txtName.Text))
            {
                e.ErrorString = "دستگاهی با این نام قبلا ثبت شده است";
                e.ValidateOK = false;
            }
            else if (e.Control == txtIP || e.Control == txtCom)
            {
                // Only the address the chosen connection uses is required.
                e.PerformDefault = false;
                if ((e.Control == txtIP) == UsesIP && e.Control.Text.Trim() == "")
                {
                    e.ErrorString = "این کادر نباید خالی باشد";
                    e.ValidateOK = false;
                }
            }
        }
    }
}
