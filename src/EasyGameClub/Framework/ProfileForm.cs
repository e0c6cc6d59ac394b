/*
 * Loads the club name and slogan from the Config row with ID 1 when the form is built, and writes
 * them back to that row on save. Each step opens the shared DataAccess connection and closes it
 * again.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using EasyGameClub.Data;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// The club's profile: its name and slogan, kept in the Config row (a restore carries them
    /// over to the restored database).
    /// </summary>
    public partial class ProfileForm : LocalForm
    {
        public ProfileForm()
        {
            InitializeComponent();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Company, CompanySlogan FROM Config WHERE ID = 1", DataAccess.Connection).ExecuteReader();
            // When no such row exists, both boxes stay empty.
            if (reader.Read())
            {
                txtCompany.Text = reader["Company"].ToString();
                txtCompanySlogan.Text = reader["CompanySlogan"].ToString();
            }
            reader.Close();
            DataAccess.Connection.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // txtCompany is marked required on this validator, so an empty name stops the save.
            if (!vpMainValidator.Validate()) return;
            Utils.OpenConnection();
            var cmd = new OleDbCommand("UPDATE Config SET Company = ?, CompanySlogan = ? WHERE ID = 1", DataAccess.Connection);
            // OleDb binds ? placeholders by position, so these parameters must stay in the order
            // of the SET list.
            cmd.Parameters.AddWithValue("@Company", txtCompany.Text.Trim());
            cmd.Parameters.AddWithValue("@CompanySlogan", txtCompanySlogan.Text.Trim());
            cmd.ExecuteNonQuery();
            DataAccess.Connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
