using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldaRa
{
    public class VirtualKeyboard : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualKeyboard));
            this.pnl_MainKeyboard = new System.Windows.Forms.Panel();
            this.btn_Space = new System.Windows.Forms.Button();
            this.tb_Input = new System.Windows.Forms.TextBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.lbl_InputName = new System.Windows.Forms.Label();
            this.pnl_Dialog = new System.Windows.Forms.Panel();
            this.pnl_MainKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_MainKeyboard
            // 
            this.pnl_MainKeyboard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_MainKeyboard.Controls.Add(this.btn_Space);
            this.pnl_MainKeyboard.Location = new System.Drawing.Point(10, 81);
            this.pnl_MainKeyboard.Name = "pnl_MainKeyboard";
            this.pnl_MainKeyboard.Size = new System.Drawing.Size(555, 328);
            this.pnl_MainKeyboard.TabIndex = 1;
            // 
            // btn_Space
            // 
            this.btn_Space.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Space.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Space.Location = new System.Drawing.Point(3, 288);
            this.btn_Space.Name = "btn_Space";
            this.btn_Space.Size = new System.Drawing.Size(547, 35);
            this.btn_Space.TabIndex = 6;
            this.btn_Space.Tag = " ";
            this.btn_Space.Text = "Space";
            this.btn_Space.UseVisualStyleBackColor = true;
            this.btn_Space.Click += new System.EventHandler(this.btn_Space_Click);
            // 
            // tb_Input
            // 
            this.tb_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Input.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Input.Location = new System.Drawing.Point(10, 46);
            this.tb_Input.Name = "tb_Input";
            this.tb_Input.Size = new System.Drawing.Size(503, 29);
            this.tb_Input.TabIndex = 2;
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.Location = new System.Drawing.Point(12, 415);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(552, 40);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "Done / Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Delete.Location = new System.Drawing.Point(519, 46);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(45, 29);
            this.btn_Delete.TabIndex = 5;
            this.btn_Delete.Text = "<- Del";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // lbl_InputName
            // 
            this.lbl_InputName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InputName.Location = new System.Drawing.Point(14, 11);
            this.lbl_InputName.Name = "lbl_InputName";
            this.lbl_InputName.Size = new System.Drawing.Size(499, 23);
            this.lbl_InputName.TabIndex = 6;
            this.lbl_InputName.Text = "Input string";
            this.lbl_InputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Dialog
            // 
            this.pnl_Dialog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Dialog.ForeColor = System.Drawing.Color.Gainsboro;
            this.pnl_Dialog.Location = new System.Drawing.Point(5, 6);
            this.pnl_Dialog.Name = "pnl_Dialog";
            this.pnl_Dialog.Size = new System.Drawing.Size(572, 466);
            this.pnl_Dialog.TabIndex = 7;
            // 
            // VirtualKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(582, 475);
            this.Controls.Add(this.lbl_InputName);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.tb_Input);
            this.Controls.Add(this.pnl_MainKeyboard);
            this.Controls.Add(this.pnl_Dialog);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VirtualKeyboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Virtual Keyboard";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.VirtualKeyboard_Load);
            this.pnl_MainKeyboard.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl_MainKeyboard;
        private System.Windows.Forms.TextBox tb_Input;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Space;
        private System.Windows.Forms.Label lbl_InputName;
        private System.Windows.Forms.Panel pnl_Dialog;

        int i_Key_Y_Offset;
        int i_Key_X_Offset;

        string[] str_Key = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
							 "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P",
							 "A", "S", "D", "F", "G", "H", "J", "K", "L",
							 "Z", "X", "C", "V", "B", "N", "M"
		};

        int i_ButtonWidth = 35;
        int i_ButtonHeight = 35;

        int i_InitialXOffset = 10;
        int i_InitialYOffset = 10;
        int i_RowSeperation = 37;
        int i_ColumnSeperation = 37;

        public VirtualKeyboard()
        {
            InitializeComponent();
        }

        private void VirtualKeyboard_Load(object sender, EventArgs e)
        {
            // Read the file to create the keyboard design into an array
            string[,] str_KeyMap = ReadKeyboardFile();

            // Use this to figure out the maximum x-coordinate of the keyboard
            int i_Key_X_Max = 0;

            // Counters used for the For loops
            int i_Row = 0;
            int i_Col = 0;

            Button[,] btn_Key = new Button[str_KeyMap.GetLength(0), str_KeyMap.GetLength(1)];

            i_Key_X_Offset = i_InitialXOffset;
            i_Key_Y_Offset = i_InitialYOffset;

            // Loop to add all the keys/buttons to the form
            for (i_Row = 0; i_Row < str_KeyMap.GetLength(0); i_Row++)
            {
                for (i_Col = 0; i_Col < str_KeyMap.GetLength(1); i_Col++)
                {
                    if (!(str_KeyMap[i_Row, i_Col] == null))
                    {
                        btn_Key[i_Row, i_Col] = new Button();

                        btn_Key[i_Row, i_Col].Text = str_KeyMap[i_Row, i_Col];
                        btn_Key[i_Row, i_Col].Tag = str_KeyMap[i_Row, i_Col];
                        btn_Key[i_Row, i_Col].Size = new Size(i_ButtonWidth, i_ButtonHeight);
                        btn_Key[i_Row, i_Col].Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        btn_Key[i_Row, i_Col].ForeColor = Color.Silver;

                        pnl_MainKeyboard.Controls.Add(btn_Key[i_Row, i_Col]);

                        btn_Key[i_Row, i_Col].Location = new Point(i_Key_X_Offset + i_ColumnSeperation * i_Col, i_Key_Y_Offset + i_RowSeperation * i_Row);

                        btn_Key[i_Row, i_Col].Click += new EventHandler(VirtualKeyboard_Click);
                    }
                }

                if (i_Key_X_Offset + i_ColumnSeperation * (i_Col - 1) + i_ButtonWidth + i_InitialXOffset > i_Key_X_Max)
                {
                    i_Key_X_Max = i_Key_X_Offset + i_ColumnSeperation * (i_Col - 1) + i_ButtonWidth + i_InitialXOffset;
                }

                i_Key_X_Offset += i_ButtonWidth / 3;
            }

            pnl_MainKeyboard.Width = i_Key_X_Max;
            pnl_MainKeyboard.Height = i_Key_Y_Offset + i_RowSeperation * i_Row + i_ButtonHeight + i_Key_Y_Offset;

            tb_Input.Width = i_Key_X_Max - btn_Delete.Width - 3;

            this.Width = pnl_MainKeyboard.Width + 2 * i_InitialXOffset;
            this.Height = pnl_MainKeyboard.Location.Y + pnl_MainKeyboard.Height + 2 * i_InitialYOffset + btn_Ok.Height;

            pnl_Dialog.Location = new Point(1, 1);
            pnl_Dialog.Size = new Size(this.Width - 2, this.Height - 2);

            lbl_InputName.Width = tb_Input.Width;

            btn_Space.Location = new Point(i_Key_X_Offset, i_Key_Y_Offset + (i_RowSeperation * i_Row));
            btn_Space.Width = pnl_MainKeyboard.Width - btn_Space.Location.X - 2 * i_InitialXOffset;

            btn_Delete.Location = new Point(tb_Input.Location.X + i_Key_X_Max - 45, tb_Input.Location.Y);

            btn_Ok.Location = new Point(pnl_MainKeyboard.Location.X, pnl_MainKeyboard.Location.Y + pnl_MainKeyboard.Height + 3);
            btn_Ok.Width = pnl_MainKeyboard.Width;

            btn_Space.Tag = " ";

            if (tb_Input.Text.Length > 0)
            {
                tb_Input.Select(tb_Input.Text.Length, 0);
            }
            else
            {
                tb_Input.Select(0, 0);
            }

            tb_Input.Focus();
        }

        void VirtualKeyboard_Click(object sender, EventArgs e)
        {
            Button btnClicked = (Button)sender;
            string strCharacter = (string)btnClicked.Tag;

            InsertCharacter(strCharacter);
        }

        private void InsertCharacter(string Character)
        {
            tb_Input.SelectedText = Character;
            tb_Input.Focus();
        }

        private void Backspace()
        {
            if (tb_Input.SelectedText == string.Empty)
            {
                int iCurrentCursorPosition = tb_Input.SelectionStart;

                if (iCurrentCursorPosition > 0)
                {
                    tb_Input.Select(iCurrentCursorPosition - 1, 1);
                    tb_Input.SelectedText = "";
                }
            }
            else
            {
                tb_Input.SelectedText = "";
            }

            tb_Input.Focus();
        }

        private String[,] ReadKeyboardFile()
        {
            // Tell CSVReader where the file is
            String InputFile = System.Windows.Forms.Application.StartupPath + "\\Resources\\Keyboard.csv";

            // Declare some counters and stuff
            int i_Row = 0, i_Col = 0, i_MaxWidth = 0;

            // Make CSVReader parse file so that we can determine its dimensions
            using (CSVReader csvReader = new CSVReader(InputFile))
            {
                // loop through the data
                string[] str_Line;

                while ((str_Line = csvReader.GetCSVLine()) != null)
                {
                    System.Console.WriteLine("New CSV line begins");
                    i_Row++;
                    i_Col = 0;

                    foreach (string str_Field in str_Line)
                    {
                        System.Console.WriteLine("CSV field: " + str_Field);

                        i_Col++;
                    }

                    if (i_Col > i_MaxWidth)
                    {
                        i_MaxWidth = i_Col;
                    }
                }
            }

            // Create a 2d array with appropriately specified width and length
            String[,] KeyMap = new String[i_Row, i_MaxWidth];

            // Do the actual parsing and store the result in a 2d array
            i_Row = 0;
            i_Col = 0;

            using (CSVReader csvReader = new CSVReader(InputFile))
            {
                // loop through the data
                string[] str_Line;

                while ((str_Line = csvReader.GetCSVLine()) != null)
                {
                    System.Console.WriteLine("New CSV line begins");

                    foreach (string str_Field in str_Line)
                    {
                        System.Console.WriteLine("CSV field: " + str_Field);

                        KeyMap[i_Row, i_Col] = str_Field;

                        i_Col++;
                    }

                    i_Row++;
                    i_Col = 0;
                }
            }

            return KeyMap;
        }

        #region accessors
        public string InputName
        {
            set
            {
                lbl_InputName.Text = value;
            }
        }

        public string KeyboardInput
        {
            set
            {
                tb_Input.Text = value;
            }

            get
            {
                return tb_Input.Text;
            }
        }
        #endregion

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Space_Click(object sender, EventArgs e)
        {
            this.InsertCharacter(" ");
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            this.Backspace();
        }
    }
}
