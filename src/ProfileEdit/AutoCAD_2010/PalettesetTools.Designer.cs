namespace ObvoZa
{
    partial class PalettesetTools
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
            this.components = new System.ComponentModel.Container();
            this.ElementExplorer = new System.Windows.Forms.TreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.craeteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equipmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.structureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmworkSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXTRUSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nXTRUSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.revolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modiftyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cEMembersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ElementExplorer
            // 
            this.ElementExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ElementExplorer.BackColor = System.Drawing.Color.White;
            this.ElementExplorer.Font = new System.Drawing.Font("仿宋", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ElementExplorer.ForeColor = System.Drawing.Color.Red;
            this.ElementExplorer.HideSelection = false;
            this.ElementExplorer.LineColor = System.Drawing.Color.DarkViolet;
            this.ElementExplorer.Location = new System.Drawing.Point(3, 28);
            this.ElementExplorer.Name = "ElementExplorer";
            this.ElementExplorer.ShowNodeToolTips = true;
            this.ElementExplorer.Size = new System.Drawing.Size(271, 374);
            this.ElementExplorer.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.craeteToolStripMenuItem,
            this.modiftyToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(277, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // craeteToolStripMenuItem
            // 
            this.craeteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siteToolStripMenuItem,
            this.zoneToolStripMenuItem,
            this.equipmentToolStripMenuItem,
            this.structureToolStripMenuItem,
            this.frmworkSectionToolStripMenuItem,
            this.eXTRUSIONToolStripMenuItem,
            this.panelToolStripMenuItem,
            this.nXTRUSIONToolStripMenuItem,
            this.revolutionToolStripMenuItem,
            this.aIDToolStripMenuItem});
            this.craeteToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.craeteToolStripMenuItem.ForeColor = System.Drawing.Color.DarkOrchid;
            this.craeteToolStripMenuItem.Name = "craeteToolStripMenuItem";
            this.craeteToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.craeteToolStripMenuItem.Text = "Craete";
            // 
            // siteToolStripMenuItem
            // 
            this.siteToolStripMenuItem.Name = "siteToolStripMenuItem";
            this.siteToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.siteToolStripMenuItem.Text = "Site";
            this.siteToolStripMenuItem.Click += new System.EventHandler(this.siteToolStripMenuItem_Click);
            // 
            // zoneToolStripMenuItem
            // 
            this.zoneToolStripMenuItem.Name = "zoneToolStripMenuItem";
            this.zoneToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.zoneToolStripMenuItem.Text = "Zone";
            this.zoneToolStripMenuItem.Click += new System.EventHandler(this.zoneToolStripMenuItem_Click);
            // 
            // equipmentToolStripMenuItem
            // 
            this.equipmentToolStripMenuItem.Name = "equipmentToolStripMenuItem";
            this.equipmentToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.equipmentToolStripMenuItem.Text = "Equipment";
            this.equipmentToolStripMenuItem.Click += new System.EventHandler(this.equipmentToolStripMenuItem_Click);
            // 
            // structureToolStripMenuItem
            // 
            this.structureToolStripMenuItem.Name = "structureToolStripMenuItem";
            this.structureToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.structureToolStripMenuItem.Text = "Structure";
            this.structureToolStripMenuItem.Click += new System.EventHandler(this.structureToolStripMenuItem_Click);
            // 
            // frmworkSectionToolStripMenuItem
            // 
            this.frmworkSectionToolStripMenuItem.Name = "frmworkSectionToolStripMenuItem";
            this.frmworkSectionToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.frmworkSectionToolStripMenuItem.Text = "Frmwork/SCTN";
            this.frmworkSectionToolStripMenuItem.Click += new System.EventHandler(this.frmworkSectionToolStripMenuItem_Click);
            // 
            // eXTRUSIONToolStripMenuItem
            // 
            this.eXTRUSIONToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.eXTRUSIONToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eXTRUSIONToolStripMenuItem.Name = "eXTRUSIONToolStripMenuItem";
            this.eXTRUSIONToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eXTRUSIONToolStripMenuItem.Text = "Extrusion";
            this.eXTRUSIONToolStripMenuItem.Click += new System.EventHandler(this.eXTRUSIONToolStripMenuItem_Click);
            // 
            // panelToolStripMenuItem
            // 
            this.panelToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.panelToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelToolStripMenuItem.Name = "panelToolStripMenuItem";
            this.panelToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.panelToolStripMenuItem.Text = "Panel";
            this.panelToolStripMenuItem.Click += new System.EventHandler(this.panelToolStripMenuItem_Click);
            // 
            // nXTRUSIONToolStripMenuItem
            // 
            this.nXTRUSIONToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.nXTRUSIONToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nXTRUSIONToolStripMenuItem.Name = "nXTRUSIONToolStripMenuItem";
            this.nXTRUSIONToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.nXTRUSIONToolStripMenuItem.Text = "Nxtrusion";
            this.nXTRUSIONToolStripMenuItem.Click += new System.EventHandler(this.nXTRUSIONToolStripMenuItem_Click);
            // 
            // revolutionToolStripMenuItem
            // 
            this.revolutionToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.revolutionToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.revolutionToolStripMenuItem.Name = "revolutionToolStripMenuItem";
            this.revolutionToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.revolutionToolStripMenuItem.Text = "Revolution";
            this.revolutionToolStripMenuItem.Click += new System.EventHandler(this.revolutionToolStripMenuItem_Click);
            // 
            // aIDToolStripMenuItem
            // 
            this.aIDToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.aIDToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.aIDToolStripMenuItem.Name = "aIDToolStripMenuItem";
            this.aIDToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.aIDToolStripMenuItem.Text = "AID";
            this.aIDToolStripMenuItem.Click += new System.EventHandler(this.aIDToolStripMenuItem_Click);
            // 
            // modiftyToolStripMenuItem
            // 
            this.modiftyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nameToolStripMenuItem,
            this.positionToolStripMenuItem});
            this.modiftyToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.modiftyToolStripMenuItem.Name = "modiftyToolStripMenuItem";
            this.modiftyToolStripMenuItem.Size = new System.Drawing.Size(69, 21);
            this.modiftyToolStripMenuItem.Text = "Modifty";
            // 
            // nameToolStripMenuItem
            // 
            this.nameToolStripMenuItem.Name = "nameToolStripMenuItem";
            this.nameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nameToolStripMenuItem.Text = "Name";
            this.nameToolStripMenuItem.Click += new System.EventHandler(this.nameToolStripMenuItem_Click);
            // 
            // positionToolStripMenuItem
            // 
            this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
            this.positionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.positionToolStripMenuItem.Text = "Position";
            this.positionToolStripMenuItem.Click += new System.EventHandler(this.positionToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.outputToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 48);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // outputToolStripMenuItem
            // 
            this.outputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cEToolStripMenuItem,
            this.cEMembersToolStripMenuItem});
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.outputToolStripMenuItem.Text = "Output";
            // 
            // cEToolStripMenuItem
            // 
            this.cEToolStripMenuItem.Name = "cEToolStripMenuItem";
            this.cEToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.cEToolStripMenuItem.Text = "CE";
            this.cEToolStripMenuItem.Click += new System.EventHandler(this.cEToolStripMenuItem_Click);
            // 
            // cEMembersToolStripMenuItem
            // 
            this.cEMembersToolStripMenuItem.Name = "cEMembersToolStripMenuItem";
            this.cEMembersToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.cEMembersToolStripMenuItem.Text = "CE Members";
            this.cEMembersToolStripMenuItem.Click += new System.EventHandler(this.cEMembersToolStripMenuItem_Click);
            // 
            // PalettesetTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ElementExplorer);
            this.Controls.Add(this.menuStrip1);
            this.Name = "PalettesetTools";
            this.Size = new System.Drawing.Size(277, 405);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TreeView ElementExplorer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem craeteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem equipmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem structureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXTRUSIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nXTRUSIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modiftyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cEMembersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem revolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frmworkSectionToolStripMenuItem;
    }
}
