namespace BaseLib.Menu
{
    partial class ZDScreenManagerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_itemVisibleSet = new BaseLib.TelnoRio.Controls.ZDButton();
            this.toolStrip1 = new DevExpress.XtraBars.Navigation.TileNavPane();
            ((System.ComponentModel.ISupportInitialize)(this.toolStrip1)).BeginInit();
            this.SuspendLayout();

            this.btn_itemVisibleSet.AllowFocus = false;
            this.btn_itemVisibleSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_itemVisibleSet.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_itemVisibleSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_itemVisibleSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_itemVisibleSet.Location = new System.Drawing.Point(450, 5);
            this.btn_itemVisibleSet.Name = "btn_itemVisibleSet";
            this.btn_itemVisibleSet.Size = new System.Drawing.Size(33, 43);
            this.btn_itemVisibleSet.TabIndex = 2;
            this.btn_itemVisibleSet.Text = "≡";
            this.btn_itemVisibleSet.UseCustomerStyle = false;
            this.btn_itemVisibleSet.Click += new System.EventHandler(this.btn_itemVisibleSet_Click);

            this.toolStrip1.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Appearance.Options.UseFont = true;
            this.toolStrip1.AppearanceHovered.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.AppearanceHovered.Options.UseFont = true;
            this.toolStrip1.AppearanceSelected.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.AppearanceSelected.Options.UseFont = true;
            this.toolStrip1.DefaultCategory.Name = "tileNavCategory1";
            this.toolStrip1.DefaultCategory.OwnerCollection = null;
            this.toolStrip1.DefaultCategory.Tile.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Location = new System.Drawing.Point(3, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(447, 43);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "tileNavPane1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btn_itemVisibleSet);
            this.Name = "ZDScreenManagerControl";
            this.Padding = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.Size = new System.Drawing.Size(483, 53);
            this.Load += new System.EventHandler(this.ZDScreenManagerControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZDScreenManagerControl_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.toolStrip1)).EndInit();
            this.ResumeLayout(false);
        }

        private BaseLib.TelnoRio.Controls.ZDButton btn_itemVisibleSet;
        private DevExpress.XtraBars.Navigation.TileNavPane toolStrip1;
    }
}
