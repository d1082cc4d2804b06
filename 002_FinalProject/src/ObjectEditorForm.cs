/*
 * Shows one scene in two views of a shared model: a camera view of the world and a zoomed view for
 * editing. A 25 ms timer steps the simulation and redraws both views. setSceneRoot passes the
 * scene to the model, rebuilds the tree view and centers the zoomed view. Picking a tree node
 * shows its transform and its primitive, and the slider picks one item when that primitive is a
 * list. On load, each handler is attached to its panel and given a world-coordinate window before
 * the timer starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
	public partial class ObjectEditorForm : Form
	{
		private ModelControlHandler mViewEdit;
		private CameraControlHandler mViewWorld;
		private UWB_PrimitiveList mCurPrimitiveList;

		private TwoViewModel mModel = new TwoViewModel(337, 400, 100, 100);

		public ObjectEditorForm() {
			InitializeComponent();
			mViewEdit = new ModelControlHandler(mModel);
			mViewWorld = new CameraControlHandler(mModel);
		}

		public void setSceneRoot (UWB_SceneNode root) {
			mModel.setSceneRoot(root);
			refreshSceneNodeTreeView();

			// this choice of center might not make sense for all seenes
			if (root != null) {
				// The zoom center is the root's pivot plus its translation: a pivot of (1,0,0) and
				// a translation of (2,3,0) give (3,3,0).
				Vector3 center = root.getXFormInfo().getPivot();
				center += root.getXFormInfo().getTranslation();
				mModel.setZoomedViewCenter (center);
			}
			else 
				mModel.setZoomedViewCenter (Vector3.Zero);
		}

		public void play() {
			mTimer.Start();
		}
		
		public void pause () {
			mTimer.Stop();
		}

		private void ObjectEditorForm_MouseMove (object sender, MouseEventArgs e) { // debugging info
			System.Drawing.Point frmCoord = this.PointToClient(System.Windows.Forms.Cursor.Position);
			mModel.setMouseInfo("Main Dialog", new Vector2 (frmCoord.X, frmCoord.Y), Vector3.Zero, Vector3.Zero);
		}

		private void ObjectEditorForm_MouseLeave (object sender, EventArgs e) {
			mModel.setMouseInfo("Unknown", Vector2.Zero, Vector3.Zero, Vector3.Zero);
		}

		private void ObjectEditorForm_Load(object sender, EventArgs e) {
			mViewWorld.Initialize(mPlaceholderWorld);
			mViewEdit.Initialize(mPlaceholderHero);

			UWB_BoundingBox wcBox = mModel.getWorldBounds();
			this.mViewWorld.setWCWindow (ref wcBox);

			float height = mModel.getZoomedInViewBox().getHeight();
			float width = mModel.getZoomedInViewBox().getWidth();
			float aspectRatio = mViewEdit.getAspectRatio();
			// The model's width is replaced so the zoom window matches the edit view's aspect
			// ratio: a height of 100 with a ratio of 1.5 gives a width of 150.
			width = height * aspectRatio;
			mModel.initZoomViewDimensions (width, height);

			refreshSceneNodeTreeView();

			wcBox = mModel.getZoomedInViewBox();
			this.mViewEdit.setWCWindow (ref wcBox);

			mTimer.Start();
		}

		private void mTimer_Tick(object sender, EventArgs e) {
			mModel.updateSimulation();
			mViewWorld.DrawGraphics();
			mViewEdit.DrawGraphics();
		}

		private void _tvSceneNodeSelect_AfterSelect (object sender, TreeViewEventArgs e) {
			// Tree nodes whose Tag is not a scene node are ignored.
			if ((_tvSceneNodeSelect != null) && (null != _tvSceneNodeSelect.Nodes) && (_tvSceneNodeSelect.Nodes.Count > 0) && (e.Node.Tag is UWB_SceneNode)) {

				UWB_SceneNode sceneNode = e.Node.Tag as UWB_SceneNode;
				updatePrimitveReference(sceneNode.getPrimitive());
				mXFormInfo.setSceneNode(sceneNode);
			}
		}

		private void _sldrNthPrimitive_TypeValidText (double value) {
			// The slider value is rounded to an index, and it is used only when it lies in 0 to
			// count minus 1 of the current list.
			int nthValue = Convert.ToInt32(value);
			if (null != mCurPrimitiveList && 0 <= nthValue && nthValue < mCurPrimitiveList.count()) {
				UWB_Primitive primitive = mCurPrimitiveList.primitiveAt(nthValue);
				mPrimitiveControl.setPrimitive (primitive);
			}
		}

		// A interface consistency feature...when the ObjectEditor form is closed
		// we ask Program to close instead, since we want to close both forms
		// at the same time
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			Program.closeObjectEditor();
			// The form is kept open here, and closing is handed to Program.closeObjectEditor.
			e.Cancel = true;
		}

		// Internal helper methods
		private void updatePrimitveReference (UWB_Primitive primitive) {
			if (null != primitive) {
				if (primitive is UWB_PrimitiveList) {
					this.mCurPrimitiveList = primitive as UWB_PrimitiveList;
					// The slider's maximum is the last valid index; an empty list gives 0, and
					// index 0 is then rejected by the range check.
					_sldrNthPrimitive.Maximum = Math.Max(0, mCurPrimitiveList.count() - 1);
				}
				else {
					mCurPrimitiveList = null; // primitive isn't a primitive list
					_sldrNthPrimitive.Maximum = 0;
					mPrimitiveControl.setPrimitive (primitive);
				}
				_sldrNthPrimitive.Value = 0;
				// Calling the slider handler directly shows the list's first item; for a single
				// primitive the list is null, so the handler does nothing and the primitive set
				// above stays shown.
				_sldrNthPrimitive_TypeValidText (_sldrNthPrimitive.Value);
			}
			else
				mPrimitiveControl.setPrimitive (null);
		}

		private void refreshSceneNodeTreeView () {
			if (null == mModel)
				return;

			// clear the contents of the tree
			_tvSceneNodeSelect.Nodes.Clear();

			// get the model's scene node and build a hiearchy for the TreeView
			UWB_SceneNode sceneNode = mModel.getSceneRoot();
			if (null == sceneNode) 
				return;
				
			// create the tree nodes
			TreeNode tnRoot = new TreeNode (sceneNode.getName());
			tnRoot.Tag = sceneNode;
			_tvSceneNodeSelect.Nodes.Add (tnRoot);
			refreshSceneNodeTreeViewHelper (ref tnRoot, sceneNode); 
		}

		private void refreshSceneNodeTreeViewHelper (ref TreeNode parentTreeNode, UWB_SceneNode currentSceneNode) {
			
			// iterate over the child nodes of the current scene node
			for (int child = 0; child < currentSceneNode.numChildren(); child++) {
				UWB_SceneNode nextChild = currentSceneNode.getChildNode(child);
				TreeNode tnChild = new TreeNode (nextChild.getName());
				tnChild.Tag = nextChild;
				// Each child's subtree is filled before the child is attached to its parent, so
				// the tree mirrors the scene graph depth-first.
				refreshSceneNodeTreeViewHelper (ref tnChild, nextChild);
				parentTreeNode.Nodes.Add (tnChild);
			}// for
		}

	} // ObjectEditorForm
} // FinalProject
