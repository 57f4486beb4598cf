using System.Drawing;

namespace TalraLio.WcfServices.Common.Configuration.Control
{
	public partial class CertificateAuthorisation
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.listBoxThumbprints = new System.Windows.Forms.ListBox();
			this.radioButtonChainTrust = new System.Windows.Forms.RadioButton();
			this.radioButtonPeerTrust = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAdd.Location = new System.Drawing.Point(121, 270);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add...";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemove.Location = new System.Drawing.Point(278, 270);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.radioButtonPeerTrust);
			this.groupBox1.Controls.Add(this.radioButtonChainTrust);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.buttonEdit);
			this.groupBox1.Controls.Add(this.listBoxThumbprints);
			this.groupBox1.Controls.Add(this.buttonRemove);
			this.groupBox1.Controls.Add(this.buttonAdd);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(356, 299);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Enter the thumbprints of authorised client certificates:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox1.Image = global::TalraLio.WcfServices.Common.Properties.Resources.CertificateGreen;
			this.pictureBox1.InitialImage = global::TalraLio.WcfServices.Common.Properties.Resources.CertificateGreen;
			this.pictureBox1.Location = new System.Drawing.Point(7, 264);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEdit.Location = new System.Drawing.Point(200, 270);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(75, 23);
			this.buttonEdit.TabIndex = 5;
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// listBoxThumbprints
			// 
			this.listBoxThumbprints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxThumbprints.FormattingEnabled = true;
			this.listBoxThumbprints.Location = new System.Drawing.Point(6, 52);
			this.listBoxThumbprints.Name = "listBoxThumbprints";
			this.listBoxThumbprints.Size = new System.Drawing.Size(344, 199);
			this.listBoxThumbprints.TabIndex = 4;
			// 
			// radioButtonChainTrust
			// 
			this.radioButtonChainTrust.AutoSize = true;
			this.radioButtonChainTrust.Location = new System.Drawing.Point(96, 29);
			this.radioButtonChainTrust.Name = "radioButtonChainTrust";
			this.radioButtonChainTrust.Size = new System.Drawing.Size(79, 17);
			this.radioButtonChainTrust.TabIndex = 7;
			this.radioButtonChainTrust.TabStop = true;
			this.radioButtonChainTrust.Text = "Chain Trust";
			this.radioButtonChainTrust.UseVisualStyleBackColor = true;
			// 
			// radioButtonPeerTrust
			// 
			this.radioButtonPeerTrust.AutoSize = true;
			this.radioButtonPeerTrust.Location = new System.Drawing.Point(181, 29);
			this.radioButtonPeerTrust.Name = "radioButtonPeerTrust";
			this.radioButtonPeerTrust.Size = new System.Drawing.Size(74, 17);
			this.radioButtonPeerTrust.TabIndex = 8;
			this.radioButtonPeerTrust.TabStop = true;
			this.radioButtonPeerTrust.Text = "Peer Trust";
			this.radioButtonPeerTrust.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Validation Mode:";
			// 
			// CertificateAuthorisation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "CertificateAuthorisation";
			this.Size = new System.Drawing.Size(362, 308);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox listBoxThumbprints;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonPeerTrust;
		private System.Windows.Forms.RadioButton radioButtonChainTrust;
	}
}
