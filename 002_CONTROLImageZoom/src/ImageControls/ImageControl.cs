/*
 * Shows two lists of image files side by side, one file per side at a time, each on its own
 * ImageBoard with its own page counter and previous/next buttons. Setting a list loads its first
 * file, shows the page panel at page 1 and refreshes the zoom buttons. Zoom is shared: the wheel
 * and the percent buttons apply the same ratio to both boards. Pages are 1-based in the fields and
 * labels while list indexes are 0-based, so a page move loads index page - 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace CONTROL.ImageZoom.ImageControls {
	public partial class ImageControl : UserControl {
		/// <summary>
		/// Zoom steps for the mouse wheel, in percent; currentRatioIndex starts at 0, which is 100.
		/// </summary>
		private static readonly int[] Ratios = new[] { 100, 120, 150, 200, 300, 500 };

		private List<string> leftImagePaths;
		private List<string> rightImagePaths;

		/// <summary>
		/// Changed only by the wheel; the percent buttons leave it as it is, so the next wheel step
		/// starts from its last value.
		/// </summary>
		private int currentRatioIndex;
		private int currentPageLeft;
		private int currentPageRight;
		private int pageCountLeft;
		private int pageCountRight;

		public ImageControl() {
			InitializeComponent();
		}

		public void SetEachMove(bool isEachMove) {
		}

		/// <summary>
		/// A null or empty list clears the left board and hides the left page panel.
		/// </summary>
		public void SetLeftImage(List<string> imagePaths) {
			this.leftImagePaths = imagePaths;
			SetLeftImage(0);
			SetPagePanelLeft(1);
			SetZoomButton();
		}

		public List<string> GetLeftFiles() {
			return this.leftImagePaths;
		}

		public List<string> GetRightFiles() {
			return this.rightImagePaths;
		}

		public void SetRightImage(List<string> imagePaths) {
			this.rightImagePaths = imagePaths;
			SetRightImage(0);
			SetPagePanelRight(1);
			SetZoomButton();
		}

		/// <summary>
		/// Positive Delta steps up one ratio and any other steps down, clamped to the array ends:
		/// from index 1 (120) one notch up gives 150, and at 500 further notches stay at 500.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e) {
			if (e.Delta > 0) {
				this.currentRatioIndex = Math.Min(this.currentRatioIndex + 1, Ratios.Length - 1);
			}
			else {
				this.currentRatioIndex = Math.Max(this.currentRatioIndex - 1, 0);
			}

			this.imageBoardL.Zoom(Ratios[this.currentRatioIndex]);
			this.imageBoardR.Zoom(Ratios[this.currentRatioIndex]);
		}

		/// <summary>
		/// Clears first, so an index past the list end leaves the board empty rather than showing
		/// the previous file.
		/// </summary>
		private void SetLeftImage(int index) {
			this.imageBoardL.ClearImage();
			if (this.leftImagePaths != null && this.leftImagePaths.Count > index) {
				this.imageBoardL.LoadImage(this.leftImagePaths[index]);
			}
		}

		private void SetRightImage(int index) {
			this.imageBoardR.ClearImage();
			if (this.rightImagePaths != null && this.rightImagePaths.Count > index) {
				this.imageBoardR.LoadImage(this.rightImagePaths[index]);
			}
		}

		/// <summary>
		/// Enabled when at least one list is set, even an empty one; SetZoomButton separately
		/// requires a non-empty list for the buttons themselves.
		/// </summary>
		private void SetZoomButtonsEnable() {
			if (this.leftImagePaths == null && this.rightImagePaths == null) {
				this.panel_Percent.Enabled = false;
				return;
			}
			this.panel_Percent.Enabled = true;
		}

		/// <summary>
		/// Recounts pages from the list on each call, so it serves both a new list and a page move.
		/// </summary>
		private void SetPagePanelLeft(int index) {
			SetZoomButtonsEnable();
			this.pageCountLeft = this.leftImagePaths == null ? 0 : this.leftImagePaths.Count;
			if (this.pageCountLeft > 0) {
				this.panelPageLeft.Visible = true;
				SetPageLeft(index);
			}
			else {
				this.panelPageLeft.Visible = false;
			}
		}

		private void SetPagePanelRight(int index) {
			SetZoomButtonsEnable();
			this.pageCountRight = this.rightImagePaths == null ? 0 : this.rightImagePaths.Count;
			if (this.pageCountRight > 0) {
				this.panelPageRight.Visible = true;
				SetPageRight(index);
			}
			else {
				this.panelPageRight.Visible = false;
			}
		}

		/// <summary>
		/// Pages outside 1..pageCountLeft leave label and buttons unchanged; page 1 of 3 shows
		/// "1/3" with previous disabled and next enabled.
		/// </summary>
		private void SetPageLeft(int pageIndex) {
			if (pageIndex <= 0 || pageIndex > this.pageCountLeft) { return; }
			this.currentPageLeft = pageIndex;
			this.labelPageLeft.Text = string.Format("{0}/{1}", this.currentPageLeft, this.pageCountLeft);
			this.btLastPageLeft.Enabled = this.currentPageLeft > 1;
			this.btNextPageLeft.Enabled = this.currentPageLeft < this.pageCountLeft;
		}

		private void SetPageRight(int pageIndex) {
			if (pageIndex <= 0 || pageIndex > this.pageCountRight) { return; }
			this.currentPageRight = pageIndex;
			this.labelPageRight.Text = string.Format("{0}/{1}", this.currentPageRight, this.pageCountRight);
			this.btLastPageRight.Enabled = this.currentPageRight > 1;
			this.btNextPageRight.Enabled = this.currentPageRight < this.pageCountRight;
		}

		private void SetZoomButton() {
			var imageEnable = (this.leftImagePaths != null && this.leftImagePaths.Count > 0) ||
							  (this.rightImagePaths != null && this.rightImagePaths.Count > 0);
			this.btZoom100.Enabled = this.btZoom150.Enabled = this.btZoom200.Enabled = imageEnable;
		}

		#region 확대 버튼 이벤트
		private void btZoom100_Click(object sender, DzMouseEventArgs e) {
			this.Zoom(100);
		}

		private void btZoom150_Click(object sender, DzMouseEventArgs e) {
			this.Zoom(150);
		}

		private void btZoom200_Click(object sender, DzMouseEventArgs e) {
			this.Zoom(200);
		}

		/// <summary>
		/// The buttons pass a percent, which the boards take as it is.
		/// </summary>
		private void Zoom(int ratio) {
			this.imageBoardL.Zoom(ratio);
			this.imageBoardR.Zoom(ratio);
		} 
		#endregion

		#region 페이지 이동 버튼 이벤트
		/// <summary>
		/// Moves the page number first, then loads index page - 1 and refreshes the panel: from
		/// page 3 it loads index 1 and shows "2/n".
		/// </summary>
		private void btLastPageLeft_Click(object sender, EventArgs e) {
			if (this.currentPageLeft > 1) {
				this.currentPageLeft--;
				SetLeftImage(this.currentPageLeft - 1);
				SetPagePanelLeft(this.currentPageLeft);
			}
		}

		private void btNextPageLeft_Click(object sender, EventArgs e) {
			if (this.currentPageLeft <= this.pageCountLeft) {
				this.currentPageLeft++;
				SetLeftImage(this.currentPageLeft - 1);
				SetPagePanelLeft(this.currentPageLeft);
			}
		}

		private void btLastPageRight_Click(object sender, EventArgs e) {
			if (this.currentPageRight > 1) {
				this.currentPageRight--;
				SetRightImage(this.currentPageRight - 1);
				SetPagePanelRight(this.currentPageRight);
			}
		}

		private void btNextPageRight_Click(object sender, EventArgs e) {
			if (this.currentPageRight <= this.pageCountRight) {
				this.currentPageRight++;
				SetRightImage(this.currentPageRight - 1);
				SetPagePanelRight(this.currentPageRight);
			}
		} 
		#endregion
	}
}
