/*
 * Dialog that asks for a cart name and stores the given shopping cart table together with the
 * customer details passed in. The constructor only keeps these values; they are first used when
 * Save is clicked. Save checks that the trimmed name is unique through the database client. It
 * then saves, confirms and closes, or shows an error and leaves the dialog open for another name.
 * Clicking the name box can open a virtual keyboard, depending on an application setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SoldaRa;

namespace ClientView
{
    public class SaveShoppingCart : System.Windows.Forms.Form
    {
       #region Windows Form Designer generated code
        private DataBaseClient.DataBaseClient c_DbClient;
        private string str_FirstName="";
        private string str_LastName="";
        private string str_StreetAddress="";
        private string str_Zip="";
        private string str_City="";
        private string str_State="";
        private string str_Email="";
        private string str_Phone="";
        private string str_Mobile="";
        private DataTable dt_ShoppingCart;
        private bool b_EmailList = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Customer fields are stored before InitializeComponent and are passed through unchanged
        /// to SaveShoppingCart.
        /// </summary>
        public  SaveShoppingCart(DataBaseClient.DataBaseClient DbClient,DataTable ShoppingCart,string FirstName,string LastName,string StreetAddress, string Zip,string City,string State,string Email, string Phone, string Mobile, bool EmailList)
        {
            c_DbClient=DbClient;
            dt_ShoppingCart=ShoppingCart;               
            str_FirstName=FirstName;
            str_LastName=LastName;
            str_StreetAddress=StreetAddress;
            str_Zip=Zip;
            str_City=City;
            str_State=State;
            str_Email=Email;
            str_Phone=Phone;
            str_Mobile=Mobile;
            b_EmailList = EmailList;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components !=null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		private System.Windows.Forms.TextBox tb_SaveShoppingCartInstruction;
		private System.Windows.Forms.TextBox tb_ShoppingCartName;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Cancel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveShoppingCart));
			this.tb_SaveShoppingCartInstruction = new System.Windows.Forms.TextBox();
			this.tb_ShoppingCartName = new System.Windows.Forms.TextBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.lbl_StoreShoppingCartHeader = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// tb_SaveShoppingCartInstruction
			//
			this.tb_SaveShoppingCartInstruction.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.tb_SaveShoppingCartInstruction.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb_SaveShoppingCartInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tb_SaveShoppingCartInstruction.ForeColor = System.Drawing.Color.Silver;
			this.tb_SaveShoppingCartInstruction.Location = new System.Drawing.Point(25, 51);
			this.tb_SaveShoppingCartInstruction.Multiline = true;
			this.tb_SaveShoppingCartInstruction.Name = "tb_SaveShoppingCartInstruction";
			this.tb_SaveShoppingCartInstruction.ReadOnly = true;
			this.tb_SaveShoppingCartInstruction.Size = new System.Drawing.Size(304, 136);
			this.tb_SaveShoppingCartInstruction.TabIndex = 0;
			this.tb_SaveShoppingCartInstruction.Text = "Storing your shopping cart will make it possible to retreive it later. \\\\r\\\\n Enter" +
				" a security code for your cart and click the [Save] button.";
			this.tb_SaveShoppingCartInstruction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// tb_ShoppingCartName
			//
			this.tb_ShoppingCartName.BackColor = System.Drawing.Color.Silver;
			this.tb_ShoppingCartName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_ShoppingCartName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tb_ShoppingCartName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.tb_ShoppingCartName.Location = new System.Drawing.Point(25, 193);
			this.tb_ShoppingCartName.Name = "tb_ShoppingCartName";
			this.tb_ShoppingCartName.Size = new System.Drawing.Size(304, 26);
			this.tb_ShoppingCartName.TabIndex = 1;
			this.tb_ShoppingCartName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_ShoppingCartName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_ShoppingCartName_MouseClick);
			//
			// btn_Save
			//
			this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Save.Location = new System.Drawing.Point(180, 238);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(149, 46);
			this.btn_Save.TabIndex = 2;
			this.btn_Save.Text = "Save";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			//
			// btn_Cancel
			//
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Cancel.Location = new System.Drawing.Point(25, 238);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(149, 46);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			//
			// lbl_StoreShoppingCartHeader
			//
			this.lbl_StoreShoppingCartHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_StoreShoppingCartHeader.Location = new System.Drawing.Point(25, 17);
			this.lbl_StoreShoppingCartHeader.Name = "lbl_StoreShoppingCartHeader";
			this.lbl_StoreShoppingCartHeader.Size = new System.Drawing.Size(304, 23);
			this.lbl_StoreShoppingCartHeader.TabIndex = 4;
			this.lbl_StoreShoppingCartHeader.Text = "Save shopping cart";
			this.lbl_StoreShoppingCartHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// SaveShoppingCart
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.ClientSize = new System.Drawing.Size(358, 308);
			this.ControlBox = false;
			this.Controls.Add(this.lbl_StoreShoppingCartHeader);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.tb_ShoppingCartName);
			this.Controls.Add(this.tb_SaveShoppingCartInstruction);
			this.ForeColor = System.Drawing.Color.Silver;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SaveShoppingCart";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Save shopping cart";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SaveShoppingCart_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label lbl_StoreShoppingCartHeader;

		private void SaveShoppingCart_Load(object sender, System.EventArgs e)
		{
			// This replaces the instruction text set in InitializeComponent, so this string is the
			// one users see.
			tb_SaveShoppingCartInstruction.Text="Saving your shopping cart will make it possible to retreive/reload it later. \r\n\r\nEnter a shopping cart name that you will remember and click the [Save] button.";
			// Clears any selection in the read-only box so its text is not shown highlighted when
			// the form opens.
			tb_SaveShoppingCartInstruction.Select(0,0);
			tb_ShoppingCartName.Focus();
			tb_ShoppingCartName.Select();
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			TMessageBox tmb=new TMessageBox();
			// The same trimmed text is used for the uniqueness check and for the save. Names that
			// differ only by surrounding spaces therefore count as duplicates.
			if(c_DbClient.CheckIfCartNameUnique(tb_ShoppingCartName.Text.Trim()))
			{
				c_DbClient.SaveShoppingCart(dt_ShoppingCart,tb_ShoppingCartName.Text.Trim(),str_FirstName,str_LastName,str_StreetAddress,str_Zip,str_City,str_State,str_Email,str_Phone,str_Mobile,b_EmailList);
				tmb.Show("Your shopping cart has been saved. \r\n\r\nYou can come back later and retreive it by clicking [Restore saved cart] and enter your shopping cart name.","Shopping cart saved",MessageBoxButtons.OK,TMessageBox.MessageIcon.Exclamation);
				this.Close();
			}
			else
			{
				// The form stays open and keeps the entered name so it can be edited.
				tmb.Show("This shopping cart name has already been used. \r\n\r\nPlease enter another shopping cart name and click [Save].","Error saving cart",MessageBoxButtons.OK,TMessageBox.MessageIcon.Error);
			}

		}

		private void tb_ShoppingCartName_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The setting is read on every click, so changing it takes effect without reopening
			// the dialog.
			if(ClientView.Properties.Settings.Default.VirtualKeyboard) 
			{
				VirtualKeyboard vk=new VirtualKeyboard();
				vk.InputName="Shopping cart name";
				vk.KeyboardInput=tb_ShoppingCartName.Text;
				// ShowDialog blocks until the keyboard closes. Its KeyboardInput is then copied
				// back even if nothing was typed.
				vk.ShowDialog();
				tb_ShoppingCartName.Text=vk.KeyboardInput;
			}
		}
	}
}
