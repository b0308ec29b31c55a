/*
 * Modal dialog that asks the user for a container name. The static GetNewName builds the form with
 * optional starting text, shows it, and returns the trimmed name only when the dialog ends with
 * OK. Any other ending raises OperationCanceledException. Both constructors are private, so
 * GetNewName is the only way to use the form.
 */
using System;
using System.Windows.Forms;

namespace Norbeto
{
    public class ContainerName : Form
    {
        /// <summary>
        /// Set only by the apply handler, just before the dialog result becomes OK, and read back
        /// by GetNewName.
        /// </summary>
        public string name;
        private System.ComponentModel.IContainer components;
        private TextBox TB_Name;
        private Button BT_Apply;
        private Button BT_Cancel;

        private ContainerName()
        {
            InitializeComponent();
        }

        private ContainerName(string previous)
        {
            InitializeComponent();
            TB_Name.Text = previous;
        }
        
        private void BT_Apply_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected and the dialog stays open, while "  abc " is
            // stored as "abc".
            if (TB_Name.Text.Trim() != "")
            {
                name = TB_Name.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Сначала введите имя контейнера.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public static string GetNewName()
        {
            return GetNewName("");
        }

        /// <summary>
        /// Запрашивает имя нового контейнера у пользователя.
        /// </summary>
        /// <exception cref="OperationCanceledException" />
        /// <exception cref="Exception" />
        public static string GetNewName(string previous)
        {
            using (var window = new ContainerName(previous))
            {
                // Closing the window from its title bar also gives a non-OK result, so that path
                // throws too.
                if(window.ShowDialog() == DialogResult.OK)
                {
                    return window.name;
                }
                else
                {
                    throw new OperationCanceledException("Операция отменена.");
                }
            }
        } 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Конструктор Windows

		private void InitializeComponent() {
            this.TB_Name = new System.Windows.Forms.TextBox();
            this.BT_Apply = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new System.Drawing.Point(12, 12);
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new System.Drawing.Size(380, 20);
            this.TB_Name.TabIndex = 0;
            // 
            // BT_Apply
            // 
            this.BT_Apply.Location = new System.Drawing.Point(317, 38);
            this.BT_Apply.Name = "BT_Apply";
            this.BT_Apply.Size = new System.Drawing.Size(75, 23);
            this.BT_Apply.TabIndex = 1;
            this.BT_Apply.Text = "Далее";
            this.BT_Apply.UseVisualStyleBackColor = true;
            this.BT_Apply.Click += new System.EventHandler(this.BT_Apply_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Location = new System.Drawing.Point(12, 38);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 2;
            this.BT_Cancel.Text = "Отмена";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // ContainerName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(404, 67);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_Apply);
            this.Controls.Add(this.TB_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ContainerName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Введите имя контейнера";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
