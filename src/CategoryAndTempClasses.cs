/*
 * Collects a current temperature in a small fixed-size dialog and stores it in
 * Variables.currentTemperature once it has a number and a C or F unit. Keys are filtered as they
 * are typed, and the whole entry is checked again on Done, which closes the form by disposing it.
 * OtherMultiplierLists keeps a static list of distinct multiplier strings, and its count is the
 * multiplier total.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    public class frmTemp : Form
    {
        private System.ComponentModel.IContainer components;
        private Button button1;
        private Label label6;
        private TextBox txtTemp;

        public frmTemp()
        {
            InitializeComponent();
        }

        private void txtTemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CapitalForce runs before the filter, which accepts only the uppercase unit letters C
            // and F.
            StringFunctions.CapitalForce(e);
            ContestSpecific.TempKeypressCheck(e);
        }

        private void frmTemp_Load(object sender, EventArgs e)
        {
            txtTemp.Text = Variables.currentTemperature;
            txtTemp.SelectionLength = txtTemp.Text.Length;
            FormResize.Resize(this, 0, 0, 357, 158, true, true);
            txtTemp.Text = Variables.currentTemperature;
            Visible = true;
            Application.DoEvents();
            txtTemp.Focus();
            // The selection is set again after the form is shown and focused, so the prefilled
            // value is selected and the first keystroke replaces it.
            txtTemp.SelectionLength = txtTemp.Text.Length;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (txtTemp.Text.Length == 0)
            {
                MessageBox.Show("Please enter your current temperature.", "Current Temperature Required", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                txtTemp.Focus();
                return;
            }

            if (!ContestSpecific.TemperatureCheck(txtTemp))
            {
                MessageBox.Show(
                    "Temperature must be a valid numeric value, followed by either C for Celsius or F for Fahrenheit.",
                    "Invalid Temperature", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Stored only after both checks pass, so a rejected entry never reaches
            // Variables.currentTemperature.
            Variables.currentTemperature = txtTemp.Text;
            // The control box is hidden, so Done is the only way out, and the form stays open
            // until the entry passes both checks.
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            button1 = new Button();
            label6 = new Label();
            txtTemp = new TextBox();
            SuspendLayout();
            //
            // button1
            //
            button1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.Location = new Point(124, 107);
            button1.Name = "button1";
            button1.Size = new Size(108, 39);
            button1.TabIndex = 1;
            button1.Text = "&Done";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(23, 36);
            label6.Name = "label6";
            label6.Size = new Size(129, 22);
            label6.TabIndex = 0;
            label6.Text = "Temperature";
            //
            // txtTemp
            //
            txtTemp.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTemp.Location = new Point(245, 36);
            txtTemp.MaxLength = 4;
            txtTemp.Name = "txtTemp";
            txtTemp.Size = new Size(100, 29);
            txtTemp.TabIndex = 0;
            txtTemp.KeyPress += txtTemp_KeyPress;
            //
            // frmTemp
            //
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(357, 158);
            ControlBox = false;
            Controls.Add(button1);
            Controls.Add(label6);
            Controls.Add(txtTemp);
            Name = "frmTemp";
            ShowInTaskbar = false;
            Text = "Temperature";
            Load += frmTemp_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }

    internal class OtherMultiplierLists
    {
        public static List<string> OtherMultipliers160 = new List<string>();

        public static void CheckAndAddMultiplier(string value)
        {
            // Duplicates are ignored, so adding A, B, A leaves two entries.
            if (!OtherMultipliers160.Contains(value)) OtherMultipliers160.Add(value);
        }

        public static double TotalMultipliers()
        {
            // The count is returned as a double, so adding A, B, A gives 2.0.
            return OtherMultipliers160.Count();
        }
    }
}
