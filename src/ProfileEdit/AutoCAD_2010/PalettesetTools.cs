/*
 * Builds a tree of plant-design elements inside an AutoCAD palette control and exports it as text
 * command files. The tree starts from one World node; the Site, Zone, Equipment and Structure
 * handlers ask for a name through the shared Input dialog, while the profile, revolution and
 * section commands read polylines or lines from the active drawing and turn their geometry into
 * child nodes. Every node built here stores a DBElement in its Tag, and each handler reads the
 * selected node's Tag type to decide whether the new element goes under it or beside it. Output
 * walks the selected subtree depth-first and writes one block of lines per node. The Aid command
 * writes lines, circles and arcs straight to a file without touching the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;
using System.IO;
using System.Drawing;



namespace ObvoZa
{
    public partial class PalettesetTools : UserControl
    {
        /// <summary>
        /// Top node of the tree, tagged as the World element. Delete refuses to remove any node
        /// whose element type is World, so this node stays as the anchor for every Site.
        /// </summary>
        TreeNode _root;
        /// <summary>
        /// Thickness used for newly built profiles. CreateProfile overwrites it only when the
        /// prompt returns OK, so a cancelled prompt reuses the last value entered, or 1 before any
        /// entry.
        /// </summary>
        double thikness = 1;
        /// <summary>
        /// A single Input dialog reused by every naming handler. They read its value field after
        /// ShowModalDialog returns.
        /// </summary>
        Input input = new Input();
        public PalettesetTools()
        {
            // Must run first because it creates ElementExplorer, which the next lines fill.
            InitializeComponent();
            _root = new TreeNode(DBElementType.World.ToString());
            DBElement data = new DBElement(DBElementType.World);
            data.Name = "/*";
            _root.Tag = data;
            _root.Text = data.Type.ToString() + " " + data.Name;
            this.ElementExplorer.Nodes.Add(_root);
            // The hover handler is what attaches the Delete/Output context menu to nodes; no menu
            // is assigned to the tree in the designer.
            this.ElementExplorer.NodeMouseHover += new TreeNodeMouseHoverEventHandler(ElementExplorer_NodeMouseHover);
        }

        private void ElementExplorer_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // A node gets the context menu once the pointer has rested on it. Delete and Output
            // then act on SelectedNode, which is the last selected node and may differ from the
            // node under the pointer.
            e.Node.ContextMenuStrip = contextMenuStrip1;
        }
        /// <summary>
        /// Adds a Site either as a child of a World node or as a sibling of a selected Site. Any
        /// other selection shows a message and adds nothing.
        /// </summary>
        private void siteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                // The name is asked before the level check, so the dialog appears even when the
                // selection will be rejected.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(input);
                string lab = input.value;
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                // The Tag is read as DBElement; every node this control creates carries one.
                if (data.Type == DBElementType.World)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Site);
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + lab;
                    this.ElementExplorer.SelectedNode.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else if (data.Type == DBElementType.Site)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Site);
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + lab;
                    // Adding to the selected Site's Parent makes the new Site a sibling, so
                    // repeated use while a Site is selected keeps filling the same World.
                    this.ElementExplorer.SelectedNode.Parent.Nodes.Add(node);
                    // Selecting the new node lets the next create command work from it, either to
                    // add siblings or to go one level deeper.
                    this.ElementExplorer.SelectedNode = node;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// Same pattern one level down: a Zone goes under a selected Site, or beside a selected
        /// Zone.
        /// </summary>
        private void zoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(input);
                string lab = input.value;
                 
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;

                if (data.Type == DBElementType.Site)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Zone);
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + lab;
                    this.ElementExplorer.SelectedNode.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else if (data.Type == DBElementType.Zone)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Zone);
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + lab;
                    this.ElementExplorer.SelectedNode.Parent.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// An Equipment goes under a selected Zone, or beside a selected Equipment. Equipment is
        /// the parent required by the Extrusion and Revolution commands.
        /// </summary>
        private void equipmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(input);
                string lab = input.value;
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type == DBElementType.Zone)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Equipment);
                    node.Tag = el;
                    
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + input.value;
                    this.ElementExplorer.SelectedNode.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else if (data.Type == DBElementType.Equipment)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Equipment);
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + input.value;
                    this.ElementExplorer.SelectedNode.Parent.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// A Structure goes under a selected Zone, or beside a selected Structure. Structure and
        /// Equipment can therefore be siblings under one Zone. Structure is the parent required by
        /// Panel and Frmwork.
        /// </summary>
        private void structureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(input);
                string lab = input.value;

                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type == DBElementType.Zone)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Structure);
                    el.Name = input.value;
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + input.value;
                    this.ElementExplorer.SelectedNode.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else if (data.Type == DBElementType.Structure)
                {
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Structure);
                    node.Tag = el;
                    el.Name = input.value;
                    node.Text = el.Type.ToString() + " " + input.value;
                    this.ElementExplorer.SelectedNode.Parent.Nodes.Add(node);
                    this.ElementExplorer.SelectedNode = node;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// Extrusions take no name. CreateProfile asks for a thickness and polylines and builds one
        /// Extrusion per polyline, under a selected Equipment or beside a selected Extrusion.
        /// </summary>
        private void eXTRUSIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type == DBElementType.Equipment)
                {
                    CreateProfile(this.ElementExplorer.SelectedNode,DBElementType.Extrusion);
                }
                else if(data.Type == DBElementType.Extrusion)
                {
                    CreateProfile(this.ElementExplorer.SelectedNode.Parent,DBElementType.Extrusion);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// Panels go under a selected Structure, or beside a selected Panel. CreateProfile builds
        /// them with a Ploop/Pavert body instead of Loop/Vertex.
        /// </summary>
        private void panelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type == DBElementType.Structure)
                {
                    CreateProfile(this.ElementExplorer.SelectedNode, DBElementType.Panel);
                }
                else if (data.Type == DBElementType.Panel)
                {
                    CreateProfile(this.ElementExplorer.SelectedNode.Parent, DBElementType.Panel);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// Nxtrusion is the only profile that nests inside another profile. It can go under an
        /// Extrusion or a Panel, or beside a selected Nxtrusion.
        /// </summary>
        private void nXTRUSIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type == DBElementType.Extrusion || data.Type == DBElementType.Panel)
                {
                    CreateProfile(this.ElementExplorer.SelectedNode, DBElementType.Nxtrusion);
                }
                else if (data.Type == DBElementType.Nxtrusion)
                {
                    CreateProfile(this.ElementExplorer.SelectedNode.Parent, DBElementType.Nxtrusion);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }

        /// <summary>
        /// Renames the selected element of any type, World included. Both the DBElement Name (used
        /// by the export's Name line) and the node Text are updated, so the display and the output
        /// stay in step.
        /// </summary>
        private void nameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                // The dialog is prefilled from TreeNode.Name, not from the DBElement Name.
                input.value = this.ElementExplorer.SelectedNode.Name;
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(input);

                string lab = input.value;
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                data.Name = lab;
                this.ElementExplorer.SelectedNode.Tag = data;
                // Text is rebuilt as type plus name to match how the create handlers label nodes.
                this.ElementExplorer.SelectedNode.Text = data.Type.ToString() + " " + lab;
            }
        }

        /// <summary>
        /// Removing a node also removes its whole subtree, including profiles and their vertex
        /// nodes. World nodes are refused so the tree keeps its root.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type != DBElementType.World)
                {
                    this.ElementExplorer.SelectedNode.Remove();
                }
            }
        }


        /// <summary>
        /// Asks for a thickness, then for lightweight polylines, and adds one node of the given
        /// type under Parent for each selected polyline. Extrusion and Nxtrusion nodes get a Loop
        /// child with Vertex nodes; Panel nodes get a Ploop child with Pavert nodes. A straight
        /// segment yields one vertex node at its start. An arc segment (nonzero bulge) yields ten
        /// sampled points, so curves reach the export as short straight runs.
        /// </summary>
        public void CreateProfile(TreeNode Parent, DBElementType type)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            // The thickness prompt comes before the selection, and its result is kept even if the
            // selection is then cancelled.
            PromptDoubleResult n = ed.GetDouble("Thikness:");
            if (n.Status == PromptStatus.OK)
            {
               thikness = n.Value;
            }
            
            Document curDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            // Group code 0 filters on entity type. LWPOLYLINE entities map to the managed Polyline
            // class, which is why the cast below succeeds for the filtered objects.
            TypedValue[] tvs = new TypedValue[1] { new TypedValue(0, "LWPOLYLINE")};

            SelectionFilter sf = new SelectionFilter(tvs);

            PromptSelectionOptions pso = new PromptSelectionOptions();

            pso.MessageForAdding = "Selection polyline for output!";


            Database db = curDoc.Database;

            // The transaction is used only to open the polylines for reading. The finally block
            // disposes it even if a prompt or a read throws.
            Transaction tran = db.TransactionManager.StartTransaction();
            try
            {
                PromptSelectionResult psr = ed.GetSelection(pso, sf);
                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet sst = psr.Value;
                    foreach (ObjectId id in sst.GetObjectIds())
                    {
                        Entity ent = tran.GetObject(id, OpenMode.ForRead) as Entity;
                        Polyline pl = ent as Polyline;

                        //output 2d poly
                        if (pl != null)
                        {
                            TreeNode node = new TreeNode();
                            DBElement el = new DBElement(type);
                            // Thickness is stored on the profile element, and for Panels also on
                            // its Ploop child. The export writes Height for Ploop but not for
                            // Panel, so a Panel's thickness reaches the file through its loop.
                            el.Thikness = thikness;
                            node.Tag = el;
                            // Profile nodes carry no name, so their label is the bare type and the
                            // export writes no Name line for them.
                            node.Text = el.Type.ToString();
                            Parent.Nodes.Add(node);
                            
                            // Extrusion and Nxtrusion same
                            if (type == DBElementType.Extrusion||type == DBElementType.Nxtrusion)
                            {
                                TreeNode loopnode = new TreeNode();
                                DBElement loopdata = new DBElement(DBElementType.Loop);
                                loopnode.Tag = loopdata;
                                loopnode.Text = loopdata.Type.ToString();
                                node.Nodes.Add(loopnode);

                            
                                // Vertex i starts segment i. Whether a segment is an arc is read
                                // from the bulge stored at its starting vertex.
                                for (int i = 0; i < pl.NumberOfVertices; i++)
                                {
                                    if (pl.GetBulgeAt(i) != 0)
                                    {
                                        // Samples parameters i, i+0.1 … i+0.9. For i = 2 this
                                        // gives 2.0 to 2.9; the point at 3.0 comes from vertex 3's
                                        // own entry.
                                        for (int j = 0; j < 10; j++)
                                        {
                                            // If a sample parameter falls outside the curve,
                                            // GetPointAtParameter throws an AutoCAD exception. The
                                            // catch prints it to the command line and moves to the
                                            // next sample, so the loop keeps whatever samples
                                            // succeeded.
                                            try
                                            {
                                                TreeNode childnode = new TreeNode();
                                                DBElement childdata = new DBElement(DBElementType.Vertex);

                                                // Writing 10.0 forces floating-point division; j /
                                                // 10 in integers would give 0 for every j and repeat
                                                // the vertex point ten times.
                                                Point3d poitcurve = pl.GetPointAtParameter(i+ j / 10.0);

                                                childdata.Position = new double[] { poitcurve.X, poitcurve.Y, poitcurve.Z };
                                                childnode.Tag = childdata;
                                                childnode.Text = childdata.Type.ToString();
                                                loopnode.Nodes.Add(childnode);
                                            }
                                            catch (Autodesk.AutoCAD.Runtime.Exception ex)
                                            {
                                                ed.WriteMessage(ex.Message);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TreeNode childnode = new TreeNode();
                                        DBElement childdata = new DBElement(DBElementType.Vertex);
                                        // GetPoint3dAt gives the vertex in world coordinates,
                                        // which is what this stores as Position.
                                        childdata.Position = new double[] { pl.GetPoint3dAt(i).X, pl.GetPoint3dAt(i).Y, pl.GetPoint3dAt(i).Z };
                                        childnode.Tag = childdata;
                                        childnode.Text = childdata.Type.ToString();
                                        loopnode.Nodes.Add(childnode);
                                    }

                                }
                            }
                            else if (type == DBElementType.Panel)
                            {
                                TreeNode loopnode = new TreeNode();
                                DBElement loopdata = new DBElement(DBElementType.Ploop);
                                loopdata.Thikness = thikness;
                                loopnode.Tag = loopdata;
                                loopnode.Text = loopdata.Type.ToString();
                                node.Nodes.Add(loopnode);

                                // Same sampling as the Loop branch, but the children are Pavert
                                // elements under a Ploop.
                                for (int i = 0; i < pl.NumberOfVertices; i++)
                                {
                                    if (pl.GetBulgeAt(i) != 0)
                                    {
                                        for (int j = 0; j < 10; j++)
                                        {
                                            try
                                            {
                                                TreeNode childnode = new TreeNode();
                                                DBElement childdata = new DBElement(DBElementType.Pavert);

                                                Point3d poitcurve = pl.GetPointAtParameter(i + j / 10.0);

                                                childdata.Position = new double[] { poitcurve.X, poitcurve.Y, poitcurve.Z };
                                                childnode.Tag = childdata;
                                                childnode.Text = childdata.Type.ToString();
                                                loopnode.Nodes.Add(childnode);
                                            }
                                            catch (Autodesk.AutoCAD.Runtime.Exception ex)
                                            {
                                                ed.WriteMessage(ex.Message);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TreeNode childnode = new TreeNode();
                                        DBElement childdata = new DBElement(DBElementType.Pavert);
                                        childdata.Position = new double[] { pl.GetPoint3dAt(i).X, pl.GetPoint3dAt(i).Y, pl.GetPoint3dAt(i).Z };
                                        childnode.Tag = childdata;
                                        childnode.Text = childdata.Type.ToString();
                                        loopnode.Nodes.Add(childnode);
                                    }

                                }
                            }
                        }
                    }
                }
                tran.Commit();
            }
            finally
            {
                if (tran != null) tran.Dispose();
            }

        }

        /// <summary>
        /// "CE" exports the selected node together with its descendants; "Member" (next handler)
        /// exports only the descendants.
        /// </summary>
        private void cEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Output("CE");
        }

        private void cEMembersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Output("Member");
        }

        /// <summary>
        /// Writes the selected node's subtree after the user picks a file. A cancelled dialog or an
        /// empty selection writes nothing.
        /// </summary>
        public void Output(string flag)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {

                // Save dialog with the pmldat extension; the flag makes it ask before replacing an
                // existing file.
                Autodesk.AutoCAD.Windows.SaveFileDialog fd = new Autodesk.AutoCAD.Windows.SaveFileDialog("RALLANEX Output data", @"Profile", "pmldat", "MELNOVO", Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags.PromptForOverwrite);
                System.Windows.Forms.DialogResult result = fd.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    string filename = fd.Filename;
                    WriteFile(this.ElementExplorer.SelectedNode, filename, flag);

                }
            }
        }

        public void WriteFile(TreeNode data, string filename, string flag)
        {
            // GetNodes excludes its argument, so the CE flag inserts the selected node at the
            // front. The written order is then the node itself followed by its subtree in
            // depth-first order.
            List<TreeNode> list = GetNodes(data);
            if (flag == "CE")
                list.Insert(0, data);
            // Passing false to StreamWriter overwrites the file. AutoFlush pushes each line out as
            // it is written.
            StreamWriter sw = new StreamWriter(filename, false);
            sw.AutoFlush = true;
            sw.WriteLine("---------------------------------------------------------------------------------");
            sw.WriteLine("-- Copyright 2011 to Current Year  MELNOVO Solutions Limited");
            sw.WriteLine("-- Author: Alex Morgan");
            sw.WriteLine("---------------------------------------------------------------------------------");
            // The header ends with an instruction line telling the reader of the file to continue
            // past errors.
            sw.WriteLine("onerror continue");
            foreach (TreeNode node in list)
            {
                DBElement dat = node.Tag as DBElement;
                // Each node produces a "new <Type>" line followed by a Position line. Vertex and
                // Pavert nodes hold sampled coordinates; other nodes take whatever the Position
                // command set on them.
                string content = string.Format("new {0}", dat.Type.ToString());
                sw.WriteLine(content);
                content = string.Format("Position x {0} y {1} z {2}", dat.Position[0], dat.Position[1], dat.Position[2]);
                sw.WriteLine(content);
                // Height is written only for Extrusion, Nxtrusion and Ploop. Panel thickness
                // therefore appears only under its Ploop.
                if (dat.Type == DBElementType.Extrusion || dat.Type == DBElementType.Nxtrusion|| dat.Type == DBElementType.Ploop)
                {
                    content = string.Format("Height {0}", dat.Thikness);
                    sw.WriteLine(content);
                }
                // Names are trimmed and prefixed with a slash, e.g. " Z1 " becomes "Name /Z1".
                // Null or empty names, which includes every profile and vertex node built in this
                // file, produce no Name line.
                if (dat.Name != null && dat.Name != "")
                {
                    content = string.Format("Name /{0}", dat.Name.Trim());
                    sw.WriteLine(content);
                }

                // Frame sections come from line endpoints, so they also carry start and end
                // coordinates.
                if (dat.Type == DBElementType.SCTN)
                {
                    content = string.Format("Posstart x {0} y {1} z {2}", dat.Posstart[0], dat.Posstart[1], dat.Posstart[2]);
                    sw.WriteLine(content);
                    content = string.Format("Posend x {0} y {1} z {2}", dat.Posend[0], dat.Posend[1], dat.Posend[2]);
                    sw.WriteLine(content);
                }
            }

            sw.Flush();
            // Close releases the file before the completion alert is shown.
            sw.Close();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Finish!");
        }

        /// <summary>
        /// Recursive pre-order walk that returns all descendants but not the node passed in; a leaf
        /// returns an empty list. For an Extrusion X with Loop L and vertices V1, V2, the result is
        /// [L, V1, V2]; X itself is added by WriteFile only for the CE flag.
        /// </summary>
        public List<TreeNode> GetNodes(TreeNode node)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (TreeNode subnode in node.Nodes)
            {
                nodes.Add(subnode);
                nodes.AddRange(GetNodes(subnode));
            }
            return nodes;
        }

        /// <summary>
        /// Sets the Position of the selected element, of any type, to a point picked in the
        /// drawing. The node Text is unchanged; the new value appears only in the export.
        /// </summary>
        private void positionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode == null)
            {
                return;
            }
            else
            {
                Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
                PromptPointResult pt = ed.GetPoint("Input Point for position");
                if (pt.Status == PromptStatus.OK)
                {
                    Point3d point = pt.Value;
                    DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                    data.Position = new double[] { point.X, point.Y, point.Z };
                    this.ElementExplorer.SelectedNode.Tag = data;
                }
            }
        }
        
        /// <summary>
        /// Builds a Revolution under a selected Equipment from each chosen polyline, using the same
        /// ten-sample arc handling as CreateProfile. Every vertex is stored relative to a picked
        /// point, so that point acts as the local origin of the profile.
        /// </summary>
        private void revolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode father = this.ElementExplorer.SelectedNode;
            if (father == null)
            {
                return;
            }
            DBElement data = father.Tag as DBElement;
            if(data.Type!= DBElementType.Equipment)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Can't create revolution at this level");
            }
            else
            {

                Document curDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] tvs = new TypedValue[1] { new TypedValue(0, "LWPOLYLINE")};

                SelectionFilter sf = new SelectionFilter(tvs);

                PromptSelectionOptions pso = new PromptSelectionOptions();

                pso.MessageForAdding = "Selection polyline for output!";


                Database db = curDoc.Database;

                // The origin is picked before the polylines are selected. If the pick is
                // cancelled, the command ends without asking for a selection.
                PromptPointResult pt = ed.GetPoint("Pick a point");
                if (pt.Status == PromptStatus.OK)
                {
                    Point3d point = pt.Value;

                    Transaction tran = db.TransactionManager.StartTransaction();
                    try
                    {
                        PromptSelectionResult psr = ed.GetSelection(pso, sf);
                        if (psr.Status == PromptStatus.OK)
                        {
                            SelectionSet sst = psr.Value;
                            foreach (ObjectId id in sst.GetObjectIds())
                            {
                                Entity ent = tran.GetObject(id, OpenMode.ForRead) as Entity;
                                Polyline pl = ent as Polyline;

                                //output 2d poly
                                if (pl != null)
                                {
                                    if (father != null)
                                    {
                                        TreeNode node = new TreeNode();
                                        DBElement el = new DBElement(DBElementType.Revolution);
                                        node.Tag = el;
                                        node.Text = el.Type.ToString();
                                        father.Nodes.Add(node);

                                        TreeNode loopnode = new TreeNode();
                                        // A Revolution reuses the Loop/Vertex body but has no
                                        // thickness, so the export writes no Height line for it.
                                        DBElement loopdata = new DBElement(DBElementType.Loop);
                                        loopnode.Tag = loopdata;
                                        loopnode.Text = loopdata.Type.ToString();
                                        node.Nodes.Add(loopnode);

                                        for (int i = 0; i < pl.NumberOfVertices; i++)
                                        {
                                            if (pl.GetBulgeAt(i) != 0)
                                            {
                                                for (int j = 0; j < 10; j++)
                                                {
                                                    try
                                                    {
                                                        TreeNode childnode = new TreeNode();
                                                        DBElement childdata = new DBElement(DBElementType.Vertex);

                                                        Point3d poitcurve = pl.GetPointAtParameter(i + j / 10.0);
                                                        // The offset is the sample minus the picked point.
                                                        // For example, (10, 5, 0) with a pick at (4, 1, 0)
                                                        // gives (6, 4, 0).
                                                        Point3d newpoint = new Point3d(poitcurve.X - point.X, poitcurve.Y - point.Y, poitcurve.Z - point.Z);
                                                        childdata.Position = new double[] { newpoint.X, newpoint.Y, newpoint.Z };
                                                        childnode.Tag = childdata;
                                                        childnode.Text = childdata.Type.ToString();
                                                        loopnode.Nodes.Add(childnode);
                                                    }
                                                    catch (Autodesk.AutoCAD.Runtime.Exception ex)
                                                    {
                                                        ed.WriteMessage(ex.Message);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                TreeNode childnode = new TreeNode();
                                                DBElement childdata = new DBElement(DBElementType.Vertex);
                                                childdata.Position = new double[] { pl.GetPoint3dAt(i).X - point.X, pl.GetPoint3dAt(i).Y - point.Y, pl.GetPoint3dAt(i).Z - point.Z };
                                                childnode.Tag = childdata;
                                                childnode.Text = childdata.Type.ToString();
                                                loopnode.Nodes.Add(childnode);
                                            }

                                        }
                                    }
                                }
                            }
                            // The completion alert appears once the selection has been processed,
                            // before the transaction is committed.
                            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Finish!");
                        }
                        tran.Commit();
                    }
                    finally
                    {
                        if (tran != null) tran.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Aids
        /// </summary>
        private void aIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports selected lines, circles and arcs as Aid lines in a separate file. The tree
            // is not involved, and no node needs to be selected.
            Document curDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;


            PromptSelectionOptions pso = new PromptSelectionOptions();

            pso.MessageForAdding = "Selecte [Line] [Circle] and [Arc] for output!";


            Database db = curDoc.Database;
            // The selection has no filter; unsupported entity types are skipped inside the loop.
            PromptSelectionResult psr = ed.GetSelection(pso);

            if (psr.Status == PromptStatus.OK)
            {
                string filename;
                Autodesk.AutoCAD.Windows.SaveFileDialog fd = new Autodesk.AutoCAD.Windows.SaveFileDialog("RALLANEX Output data", @"Aids", "pmldat", "MELNOVO", Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags.PromptForOverwrite);
                System.Windows.Forms.DialogResult result = fd.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    filename = fd.Filename;      
                }
                else
                {
                    // The file is chosen after the selection. Cancelling the dialog ends the
                    // command before any file is created.
                    return;
                }
           
                StreamWriter sw = new StreamWriter(filename, false);
                sw.WriteLine("---------------------------------------------------------------------------------");
                sw.WriteLine("-- Copyright 2011 to Current Year  MELNOVO Solutions Limited");
                sw.WriteLine("-- Author: Alex Morgan");
                sw.WriteLine("---------------------------------------------------------------------------------");
                // The same header block used by WriteFile starts the aid file.
                sw.WriteLine("onerror continue");
                sw.AutoFlush = true;

                Transaction tran = db.TransactionManager.StartTransaction();
                try
                {
                    SelectionSet sst = psr.Value;
                    
                    foreach (ObjectId id in sst.GetObjectIds())
                    {
                        DBObject dbObj = tran.GetObject(id, OpenMode.ForRead);                    
                        // Line, Circle and Arc are separate Curve classes, so each object matches
                        // at most one of the three casts below.
                        Line line = dbObj as Autodesk.AutoCAD.DatabaseServices.Line;

                        string content;

                        // output line
                        if (line != null)
                        {
                            Point3d start = line.StartPoint;
                            Point3d end = line.EndPoint;
                            content = string.Format("Aid Line x {0} y {1} z {2} to x {3} y {4} z {5} ", start.X, start.Y,start.Z,end.X,end.Y,end.Z);
                            WriteAidFile(sw, content);
                        }

                        // output Circle
                        Circle circle = dbObj as Autodesk.AutoCAD.DatabaseServices.Circle;
                        if (circle != null)
                        {
                            Point3d center = circle.Center;
                            // A circle is written as two half arcs split at its leftmost and
                            // rightmost points. For centre (0, 0, 0) and radius 2, the first goes
                            // from (-2, 0, 0) to (2, 0, 0) through (0, 2, 0), and the second goes
                            // back through (0, -2, 0).
                            Point3d start = new Point3d(center.X - circle.Radius, center.Y,center.Z);
                            Point3d thro =  new Point3d(center.X, center.Y+circle.Radius,center.Z);
                            Point3d end = new Point3d(center.X + circle.Radius, center.Y,center.Z);                        
                            Point3d thro2 = new Point3d(center.X, center.Y - circle.Radius, center.Z);

                            content = string.Format("Aid Arc  x {0} y {1} z {2} to x {3} y {4} z {5} thro x {6} y {7} z {8}", start.X, start.Y, start.Z, end.X, end.Y, end.Z, thro.X, thro.Y, end.Z);
                            WriteAidFile(sw, content);
                            content = string.Format("Aid Arc  x {0} y {1} z {2} to x {3} y {4} z {5} thro x {6} y {7} z {8}", end.X, end.Y, end.Z, start.X, start.Y, start.Z, thro2.X, thro2.Y, thro2.Z);
                            WriteAidFile(sw, content);
                        }
                        // output Arc
                        Autodesk.AutoCAD.DatabaseServices.Arc arc = dbObj as Autodesk.AutoCAD.DatabaseServices.Arc;
                        if (arc != null)
                        {
                            Point3d start = arc.StartPoint;
                            Point3d end = arc.EndPoint;
                            // The through point is the point halfway along the arc length, so it
                            // lies on the arc between its ends whatever the arc's span.
                            Point3d thro = arc.GetPointAtDist(arc.Length / 2);
                            content = string.Format("Aid Arc  x {0} y {1} z {2} to x {3} y {4} z {5} thro x {6} y {7} z {8}", start.X, start.Y, start.Z, end.X, end.Y, end.Z, thro.X, thro.Y, thro.Z);
                            WriteAidFile(sw, content);
                        }
                    }
                    tran.Commit();
                }
                finally
                {
                    if (tran != null) tran.Dispose();
                }
                // The writer is closed after the transaction block, once all Aid lines are
                // written.
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Writes one line. A null writer is ignored.
        /// </summary>
        public void WriteAidFile(StreamWriter writer, string Data)
        {           
            if (writer != null)
            {
                writer.WriteLine(Data);
            }
        }

        /// <summary>
        /// Builds one Frmwork node under Parent and adds an SCTN child for each selected line,
        /// holding the line's start and end points. The export writes these as Posstart and Posend.
        /// </summary>
        public void CreateSCTN(TreeNode Parent)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Document curDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Group code 0 filter on LINE, matching the Line cast below.
            TypedValue[] tvs = new TypedValue[1] { new TypedValue(0, "LINE")};

            SelectionFilter sf = new SelectionFilter(tvs);

            PromptSelectionOptions pso = new PromptSelectionOptions();

            pso.MessageForAdding = "Selection lines for output!";


            Database db = curDoc.Database;

            Transaction tran = db.TransactionManager.StartTransaction();
            try
            {
                PromptSelectionResult psr = ed.GetSelection(pso, sf);
                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet sst = psr.Value;

                    // The Frmwork node is created only after a successful selection, so a
                    // cancelled selection leaves the tree unchanged.
                    TreeNode node = new TreeNode();
                    DBElement el = new DBElement(DBElementType.Frmwork);
                    node.Tag = el;
                    node.Text = el.Type.ToString();
                    Parent.Nodes.Add(node);


                    foreach (ObjectId id in sst.GetObjectIds())
                    {
                        Entity ent = tran.GetObject(id, OpenMode.ForRead) as Entity;
                        Line line = ent as Line;

                        if (line != null)
                        {
                            TreeNode childnode = new TreeNode();
                            DBElement childdata = new DBElement(DBElementType.SCTN);
                            childdata.Posstart = new double[] { line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z };
                            childdata.Posend = new double[] { line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z };
                            childnode.Tag = childdata;
                            childnode.Text = childdata.Type.ToString();
                            node.Nodes.Add(childnode);
                        }

                    }
                }
                tran.Commit();
            }
            finally
            {
                if (tran != null) tran.Dispose();
            }
        }

        /// <summary>
        /// A Frmwork can be added only under a Structure. Unlike the other create commands, there
        /// is no sibling case, so selecting a Frmwork shows the message.
        /// </summary>
        private void frmworkSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ElementExplorer.SelectedNode != null)
            {
                DBElement data = this.ElementExplorer.SelectedNode.Tag as DBElement;
                if (data.Type == DBElementType.Structure)
                {
                    CreateSCTN(this.ElementExplorer.SelectedNode);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't create this element at this level!");
                }
            }
        }
    }

}
