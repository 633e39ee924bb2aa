using System;
using System.Windows.Forms;
using System.ComponentModel;
using OpenNETCF.Windows.Forms;
namespace Product.Forms
{
	public partial class frmCtTesting
	{
		 //This form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}
						lblFormTitle = null;
						cboTestMode = null;
						lblCtMode = null;
						cboMaxBurden = null;
						lblMaximumBurden = null;
						lblTransformerSpecs = null;
						lblManufacturer = null;
						lblModel = null;
						txtModel = null;
						lblCatNum = null;
						lblRatingFactor = null;
						lblAccClass = null;
						lblBurdenClass = null;
						txtNameplateRatio = null;
						lblNPR = null;
						txtSerialNo = null;
						lblSerialNo = null;
						lblServiceType = null;
						lblRatioToFive = null;
						lblTransformerPhase = null;
						txtBurdenClass = null;
						txtAccuracyClass = null;
						txtManufacturer = null;
						txtCatalogNo = null;
						txtRatingFactor = null;
						txtServiceType = null;
						chkDoubleWrap = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		 // The IContainer component will dispose all the child components. The variable holds the list of all the components on the form.
		private System.ComponentModel.IContainer components;
        private Label lblFormTitle;
        private ComboBox cboTestMode;
        private Label lblCtMode;
        private ComboBox cboMaxBurden;
        private Label lblMaximumBurden;
        private Label lblTransformerSpecs;
        private Label lblManufacturer;
        private Label lblModel;
        private TextBox txtModel;
        private Label lblCatNum;
        private Label lblRatingFactor;
        private Label lblAccClass;
        private Label lblBurdenClass;
        private TextBox txtNameplateRatio;
        private Label lblNPR;
        private TextBox txtSerialNo;
        private Label lblSerialNo;
        private Label lblServiceType;
        private Label lblRatioToFive;
        private Label lblTransformerPhase;
        private TextBox txtBurdenClass;
        private TextBox txtAccuracyClass;
        private TextBox txtManufacturer;
        private TextBox txtCatalogNo;
        private TextBox txtRatingFactor;
        private TextBox txtServiceType;
        private CheckBox chkDoubleWrap;

		 // Required method for Designer support - do not modify
		 // the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.lblFormTitle = new System.Windows.Forms.Label();
			this.cboTestMode = new System.Windows.Forms.ComboBox();
			this.lblCtMode = new System.Windows.Forms.Label();
			this.cboMaxBurden = new System.Windows.Forms.ComboBox();
			this.lblMaximumBurden = new System.Windows.Forms.Label();
			this.lblTransformerSpecs = new System.Windows.Forms.Label();
			this.lblManufacturer = new System.Windows.Forms.Label();
			this.lblModel = new System.Windows.Forms.Label();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.lblCatNum = new System.Windows.Forms.Label();
			this.lblRatingFactor = new System.Windows.Forms.Label();
			this.lblAccClass = new System.Windows.Forms.Label();
			this.lblBurdenClass = new System.Windows.Forms.Label();
			this.txtNameplateRatio = new System.Windows.Forms.TextBox();
			this.lblNPR = new System.Windows.Forms.Label();
			this.txtSerialNo = new System.Windows.Forms.TextBox();
			this.lblSerialNo = new System.Windows.Forms.Label();
			this.lblServiceType = new System.Windows.Forms.Label();
			this.lblRatioToFive = new System.Windows.Forms.Label();
			this.lblTransformerPhase = new System.Windows.Forms.Label();
			this.txtBurdenClass = new System.Windows.Forms.TextBox();
			this.txtAccuracyClass = new System.Windows.Forms.TextBox();
			this.txtManufacturer = new System.Windows.Forms.TextBox();
			this.txtCatalogNo = new System.Windows.Forms.TextBox();
			this.txtRatingFactor = new System.Windows.Forms.TextBox();
			this.txtServiceType = new System.Windows.Forms.TextBox();
			this.chkDoubleWrap = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblFormTitle
			// 
			this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.lblFormTitle.Location = new System.Drawing.Point(148, 24);
			this.lblFormTitle.Name = "lblFormTitle";
			this.lblFormTitle.Size = new System.Drawing.Size(342, 36);
			this.lblFormTitle.Text = "CT Test Setup";
			this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cboTestMode
			// 
			this.cboTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.cboTestMode.Location = new System.Drawing.Point(193, 98);
			this.cboTestMode.Name = "cboTestMode";
			this.cboTestMode.Size = new System.Drawing.Size(199, 29);
			this.cboTestMode.TabIndex = 0;
			this.cboTestMode.SelectedIndexChanged += new System.EventHandler(cboTestMode_SelectedIndexChanged);
			// 
			// lblCtMode
			// 
			this.lblCtMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblCtMode.Location = new System.Drawing.Point(45, 99);
			this.lblCtMode.Name = "lblCtMode";
			this.lblCtMode.Size = new System.Drawing.Size(142, 28);
			this.lblCtMode.Text = "CT Mode";
			this.lblCtMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboMaxBurden
			// 
			this.cboMaxBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.cboMaxBurden.Location = new System.Drawing.Point(193, 133);
			this.cboMaxBurden.Name = "cboMaxBurden";
			this.cboMaxBurden.Size = new System.Drawing.Size(140, 29);
			this.cboMaxBurden.TabIndex = 2;
			// 
			// lblMaximumBurden
			// 
			this.lblMaximumBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblMaximumBurden.Location = new System.Drawing.Point(9, 134);
			this.lblMaximumBurden.Name = "lblMaximumBurden";
			this.lblMaximumBurden.Size = new System.Drawing.Size(178, 28);
			this.lblMaximumBurden.Text = "Maximum Burden";
			this.lblMaximumBurden.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTransformerSpecs
			// 
			this.lblTransformerSpecs.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
			this.lblTransformerSpecs.Location = new System.Drawing.Point(30, 185);
			this.lblTransformerSpecs.Name = "lblTransformerSpecs";
			this.lblTransformerSpecs.Size = new System.Drawing.Size(426, 32);
			this.lblTransformerSpecs.Text = "Transformer Specs for Phase";
			this.lblTransformerSpecs.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblManufacturer
			// 
			this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblManufacturer.Location = new System.Drawing.Point(9, 217);
			this.lblManufacturer.Name = "lblManufacturer";
			this.lblManufacturer.Size = new System.Drawing.Size(150, 28);
			this.lblManufacturer.Text = "Manufacturer";
			this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblModel
			// 
			this.lblModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblModel.Location = new System.Drawing.Point(9, 254);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(150, 26);
			this.lblModel.Text = "Model";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtModel
			// 
			this.txtModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtModel.Location = new System.Drawing.Point(165, 252);
			this.txtModel.Name = "txtModel";
			this.txtModel.ReadOnly = true;
			this.txtModel.Size = new System.Drawing.Size(176, 29);
			this.txtModel.TabIndex = 4;
			this.txtModel.TabStop = false;
			// 
			// lblCatNum
			// 
			this.lblCatNum.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblCatNum.Location = new System.Drawing.Point(9, 288);
			this.lblCatNum.Name = "lblCatNum";
			this.lblCatNum.Size = new System.Drawing.Size(150, 27);
			this.lblCatNum.Text = "Catalog #";
			this.lblCatNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblRatingFactor
			// 
			this.lblRatingFactor.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblRatingFactor.Location = new System.Drawing.Point(9, 358);
			this.lblRatingFactor.Name = "lblRatingFactor";
			this.lblRatingFactor.Size = new System.Drawing.Size(150, 28);
			this.lblRatingFactor.Text = "Rating Factor";
			this.lblRatingFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAccClass
			// 
			this.lblAccClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblAccClass.Location = new System.Drawing.Point(353, 252);
			this.lblAccClass.Name = "lblAccClass";
			this.lblAccClass.Size = new System.Drawing.Size(180, 29);
			this.lblAccClass.Text = "Accuracy Class";
			this.lblAccClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblBurdenClass
			// 
			this.lblBurdenClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblBurdenClass.Location = new System.Drawing.Point(353, 290);
			this.lblBurdenClass.Name = "lblBurdenClass";
			this.lblBurdenClass.Size = new System.Drawing.Size(180, 26);
			this.lblBurdenClass.Text = "Burden Class";
			this.lblBurdenClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNameplateRatio
			// 
			this.txtNameplateRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtNameplateRatio.Location = new System.Drawing.Point(521, 357);
			this.txtNameplateRatio.Name = "txtNameplateRatio";
			this.txtNameplateRatio.ReadOnly = true;
			this.txtNameplateRatio.Size = new System.Drawing.Size(70, 29);
			this.txtNameplateRatio.TabIndex = 10;
			this.txtNameplateRatio.TabStop = false;

			// 
			// lblNPR
			// 
			this.lblNPR.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblNPR.Location = new System.Drawing.Point(353, 359);
			this.lblNPR.Name = "lblNPR";
			this.lblNPR.Size = new System.Drawing.Size(159, 27);
			this.lblNPR.Text = "Nameplate Ratio";
			this.lblNPR.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSerialNo
			// 
			this.txtSerialNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtSerialNo.Location = new System.Drawing.Point(166, 322);
			this.txtSerialNo.Name = "txtSerialNo";
			this.txtSerialNo.ReadOnly = true;
			this.txtSerialNo.Size = new System.Drawing.Size(175, 29);
			this.txtSerialNo.TabIndex = 8;
			this.txtSerialNo.TabStop = false;
			// 
			// lblSerialNo
			// 
			this.lblSerialNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblSerialNo.Location = new System.Drawing.Point(9, 323);
			this.lblSerialNo.Name = "lblSerialNo";
			this.lblSerialNo.Size = new System.Drawing.Size(150, 27);
			this.lblSerialNo.Text = "Serial No";
			this.lblSerialNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblServiceType
			// 
			this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblServiceType.Location = new System.Drawing.Point(9, 63);
			this.lblServiceType.Name = "lblServiceType";
			this.lblServiceType.Size = new System.Drawing.Size(142, 28);
			this.lblServiceType.Text = "Service Type";
			this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblRatioToFive
			// 
			this.lblRatioToFive.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblRatioToFive.Location = new System.Drawing.Point(593, 357);
			this.lblRatioToFive.Name = "lblRatioToFive";
			this.lblRatioToFive.Size = new System.Drawing.Size(32, 29);
			this.lblRatioToFive.Text = ":5";
			// 
			// lblTransformerPhase
			// 
			this.lblTransformerPhase.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
			this.lblTransformerPhase.Location = new System.Drawing.Point(462, 185);
			this.lblTransformerPhase.Name = "lblTransformerPhase";
			this.lblTransformerPhase.Size = new System.Drawing.Size(88, 32);
			this.lblTransformerPhase.Text = "x";
			// 
			// txtBurdenClass
			// 
			this.txtBurdenClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtBurdenClass.Location = new System.Drawing.Point(539, 287);
			this.txtBurdenClass.Name = "txtBurdenClass";
			this.txtBurdenClass.ReadOnly = true;
			this.txtBurdenClass.Size = new System.Drawing.Size(86, 29);
			this.txtBurdenClass.TabIndex = 7;
			this.txtBurdenClass.TabStop = false;
			// 
			// txtAccuracyClass
			// 
			this.txtAccuracyClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtAccuracyClass.Location = new System.Drawing.Point(539, 252);
			this.txtAccuracyClass.Name = "txtAccuracyClass";
			this.txtAccuracyClass.ReadOnly = true;
			this.txtAccuracyClass.Size = new System.Drawing.Size(86, 29);
			this.txtAccuracyClass.TabIndex = 5;
			this.txtAccuracyClass.TabStop = false;
			// 
			// txtManufacturer
			// 
			this.txtManufacturer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtManufacturer.Location = new System.Drawing.Point(165, 217);
			this.txtManufacturer.Name = "txtManufacturer";
			this.txtManufacturer.ReadOnly = true;
			this.txtManufacturer.Size = new System.Drawing.Size(460, 29);
			this.txtManufacturer.TabIndex = 3;
			this.txtManufacturer.TabStop = false;
			// 
			// txtCatalogNo
			// 
			this.txtCatalogNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtCatalogNo.Location = new System.Drawing.Point(165, 287);
			this.txtCatalogNo.Name = "txtCatalogNo";
			this.txtCatalogNo.ReadOnly = true;
			this.txtCatalogNo.Size = new System.Drawing.Size(176, 29);
			this.txtCatalogNo.TabIndex = 6;
			this.txtCatalogNo.TabStop = false;
			// 
			// txtRatingFactor
			// 
			this.txtRatingFactor.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtRatingFactor.Location = new System.Drawing.Point(166, 358);
			this.txtRatingFactor.Name = "txtRatingFactor";
			this.txtRatingFactor.ReadOnly = true;
			this.txtRatingFactor.Size = new System.Drawing.Size(69, 29);
			this.txtRatingFactor.TabIndex = 9;
			this.txtRatingFactor.TabStop = false;
			// 
			// txtServiceType
			// 
			this.txtServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtServiceType.Location = new System.Drawing.Point(161, 63);
			this.txtServiceType.Name = "txtServiceType";
			this.txtServiceType.ReadOnly = true;
			this.txtServiceType.Size = new System.Drawing.Size(460, 29);
			this.txtServiceType.TabIndex = 11;
			this.txtServiceType.TabStop = false;
			// 
			// chkDoubleWrap
			// 
			this.chkDoubleWrap.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.chkDoubleWrap.Location = new System.Drawing.Point(412, 99);
			this.chkDoubleWrap.Name = "chkDoubleWrap";
			this.chkDoubleWrap.Size = new System.Drawing.Size(209, 28);
			this.chkDoubleWrap.TabIndex = 1;
			this.chkDoubleWrap.Text = "Double Wrap";
			// 
			// frmCtTesting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.chkDoubleWrap);
			this.Controls.Add(this.txtServiceType);
			this.Controls.Add(this.txtRatingFactor);
			this.Controls.Add(this.txtCatalogNo);
			this.Controls.Add(this.txtManufacturer);
			this.Controls.Add(this.txtAccuracyClass);
			this.Controls.Add(this.txtBurdenClass);
			this.Controls.Add(this.lblTransformerPhase);
			this.Controls.Add(this.lblRatioToFive);
			this.Controls.Add(this.lblServiceType);
			this.Controls.Add(this.txtSerialNo);
			this.Controls.Add(this.lblSerialNo);
			this.Controls.Add(this.txtNameplateRatio);
			this.Controls.Add(this.lblNPR);
			this.Controls.Add(this.lblBurdenClass);
			this.Controls.Add(this.lblAccClass);
			this.Controls.Add(this.lblRatingFactor);
			this.Controls.Add(this.lblCatNum);
			this.Controls.Add(this.txtModel);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblManufacturer);
			this.Controls.Add(this.lblTransformerSpecs);
			this.Controls.Add(this.cboMaxBurden);
			this.Controls.Add(this.lblMaximumBurden);
			this.Controls.Add(this.cboTestMode);
			this.Controls.Add(this.lblCtMode);
			this.Controls.Add(this.lblFormTitle);
			this.KeyPreview = true;
			this.Name = "frmCtTesting";
			this.Text = "frmCtTesting";
			this.Load += new System.EventHandler(this.frmCtTesting_Load);
			this.ResumeLayout(false);
		}

	}

}
