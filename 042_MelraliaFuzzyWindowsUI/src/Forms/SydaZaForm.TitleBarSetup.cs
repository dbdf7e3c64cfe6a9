/*
 * Builds the custom title-bar chrome and the form's right-click menu. The minimize, maximize,
 * close and help picture boxes, the six shared command picture boxes, the optional delete panel
 * and the company/gisu/year labels are created and laid out here, and most of this is skipped when
 * m_ShowDialogStyle is set. Each picture box gets per-state images from ImageManager, and its
 * starting image depends on the matching _toolButton_*_Enable flag, which the hover handlers also
 * check. ShowContextMenuStrip reuses one strip for every call. When the cursor is over a title-bar
 * tool button, it encodes that button into an item Name, and menuItem_Click parses that Name back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Resources.Controls;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Framework.Windows.Shared;
using Melralia.Framework.Business.Impl.View;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Win32;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Interface;
namespace Melralia.Fuzzy.Windows.UI.Forms
{
	/// <summary>
	/// WIN폼 블럭에서 사용할 기본 FORM입니다.
	/// </summary>
	public partial class SydaZaForm : BusinessFormBase {

		/// <summary>
		/// Lays out the window buttons left to right inside panel_창제어관련_버튼영역, with a 1 px gap
		/// between them. With a shared width w they sit at x = 0, w + 1 and 2w + 2. For example, w
		/// = 20 gives 0, 21 and 42. Anchoring Top|Right keeps them against the panel's right side
		/// when it resizes.
		/// </summary>
		private void InitWindowControlButton() {
			// Dialog-style forms get no window buttons, so this method leaves pbox_min, pbox_max,
			// pbox_Close and top_rbtn_help unassigned.
			if (m_ShowDialogStyle) return;
			// All four buttons share this one size, and the Right-based positions below rely on
			// pbox_min and pbox_max having this width.
			Size windowSize = new Size(_panel_도움말_버튼영역_Width, _dzStatusStrip1_Height);
			this.pbox_Close = new PictureBox();
			this.pbox_max = new PictureBox();
			this.pbox_min = new PictureBox();
			this.top_rbtn_help = new PictureBox();

			// 
			// pbox_min
			// 
			this.pbox_min.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pbox_min.InitialImage = null;
			this.pbox_min.Location = new Point(0, 0);
			this.pbox_min.Margin = new System.Windows.Forms.Padding(0);
			this.pbox_min.Name = "pbox_min";
			this.pbox_min.Size = windowSize;
			this.pbox_min.TabIndex = 4;
			this.pbox_min.TabStop = false;
			this.pbox_min.BackColor = Color.Transparent;
			this.pbox_min.MouseDown += new MouseEventHandler(this.pbox_min_MouseDown);
			this.pbox_min.MouseEnter += new EventHandler(this.pbox_min_MouseEnter);
			this.pbox_min.MouseLeave += new EventHandler(this.pbox_min_MouseLeave);
			this.pbox_min.MouseUp += new MouseEventHandler(this.pbox_min_MouseUp);


			// 
			// pbox_max
			// 
			this.pbox_max.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pbox_max.InitialImage = null;
			// pbox_min.Right is Location.X + Width, so pbox_min's Size must already be set.
			// Otherwise the gap would be computed from a default width.
			this.pbox_max.Location = new Point(this.pbox_min.Right + 1, 0);
			this.pbox_max.Margin = new System.Windows.Forms.Padding(0);
			this.pbox_max.Name = "pbox_max";
			this.pbox_max.Size = windowSize;
			this.pbox_max.TabIndex = 3;
			this.pbox_max.TabStop = false;
			this.pbox_max.BackColor = Color.Transparent;
			this.pbox_max.MouseDown += new MouseEventHandler(this.pbox_max_MouseDown);
			this.pbox_max.MouseEnter += new EventHandler(this.pbox_max_MouseEnter);
			this.pbox_max.MouseLeave += new EventHandler(this.pbox_max_MouseLeave);
			this.pbox_max.MouseUp += new MouseEventHandler(this.pbox_max_MouseUp);


			// 
			// pbox_Close
			// 
			this.pbox_Close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pbox_Close.InitialImage = null;
			// Same chaining as pbox_max: the close button follows pbox_max.Right, so moving or
			// resizing pbox_max shifts this button too.
			this.pbox_Close.Location = new Point(this.pbox_max.Right + 1, 0);
			this.pbox_Close.Margin = new System.Windows.Forms.Padding(0);
			this.pbox_Close.Name = "pbox_Close";
			this.pbox_Close.Size = windowSize;
			this.pbox_Close.TabIndex = 0;
			this.pbox_Close.TabStop = false;
			this.pbox_Close.BackColor = Color.Transparent;
			this.pbox_Close.MouseDown += new MouseEventHandler(this.pbox_Close_MouseDown);
			this.pbox_Close.MouseEnter += new EventHandler(this.pbox_Close_MouseEnter);
			this.pbox_Close.MouseLeave += new EventHandler(this.pbox_Close_MouseLeave);
			this.pbox_Close.MouseUp += new MouseEventHandler(this.pbox_Close_MouseUp);


			//최소화버튼 
			this.top_rbtn_mini_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_mini_normal);
			this.top_rbtn_mini_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_mini_over);
			this.top_rbtn_mini_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_mini_click);
			this.top_rbtn_mini_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_mini_disable);

			//최대화버튼
			this.top_rbtn_max_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_max_normal);
			this.top_rbtn_max_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_max_over);
			this.top_rbtn_max_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_max_click);
			this.top_rbtn_max_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_max_disable);

			//화면닫기버튼 
			this.top_rbtn_close_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_close_normal);
			this.top_rbtn_close_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_close_over);
			this.top_rbtn_close_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_close_click);
			this.top_rbtn_close_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_close_disable);


			// Minimize and maximize always start with the normal image, while close starts
			// disabled-looking when _toolButton_Close_Enable is false.
			this.pbox_min.Image = this.top_rbtn_mini_normal;		//최소화버튼
			this.pbox_max.Image = this.top_rbtn_max_normal;			//최대화 버튼
			this.pbox_Close.Image = this._toolButton_Close_Enable ? this.top_rbtn_close_normal : this.top_rbtn_close_disable;	//닫기버튼


			// The buttons are added only after their images are set, so they never appear blank.
			this.panel_창제어관련_버튼영역.Controls.Add(this.pbox_min);
			this.panel_창제어관련_버튼영역.Controls.Add(this.pbox_max);
			this.panel_창제어관련_버튼영역.Controls.Add(this.pbox_Close);

			///////////////////도움말 버튼

			this.top_rbtn_help.Size = windowSize;

			//도움말 버튼  
			top_rbtn_help_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_help_normal);
			top_rbtn_help_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_help_over);
			top_rbtn_help_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_help_click);
			top_rbtn_help_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_help_disable);

			// As with close, _toolButton_Help_Enable at this moment picks the starting image.
			this.top_rbtn_help.Image = this._toolButton_Help_Enable ? this.top_rbtn_help_normal : this.top_rbtn_help_disable;
			this.top_rbtn_help.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.top_rbtn_help.InitialImage = null;
			this.top_rbtn_help.Margin = new Padding(0);
			this.top_rbtn_help.BackColor = System.Drawing.Color.Transparent;
			this.top_rbtn_help.MouseLeave += new EventHandler(this.top_rbtn_help_MouseLeave);
			this.top_rbtn_help.MouseEnter += new EventHandler(this.top_rbtn_help_MouseEnter);
			this.top_rbtn_help.MouseDown += new MouseEventHandler(this.top_rbtn_help_MouseDown);
			this.top_rbtn_help.MouseUp += new MouseEventHandler(this.top_rbtn_help_MouseUp);
			this.top_rbtn_help.Location = new Point(0, 0);

			panel_도움말_버튼영역.Controls.Add(this.top_rbtn_help);
		}


		/// <summary>
		/// Creates six shared command buttons in panel_공동버튼영역. Each is sized from its normal image,
		/// so all image loads must come before the Size lines. It also loads the top_rbtn_division
		/// images into their fields and creates the delete panel when enabled. Like the window
		/// buttons, nothing here runs for dialog-style forms.
		/// </summary>
		private void InitializeSharingButton() {

			if (m_ShowDialogStyle) return;

			this.top_cbtn_code = new System.Windows.Forms.PictureBox();
			this.top_cbtn_del = new System.Windows.Forms.PictureBox();
			this.top_cbtn_condition = new System.Windows.Forms.PictureBox();
			this.top_cbtn_print = new System.Windows.Forms.PictureBox();
			this.top_cbtn_search = new System.Windows.Forms.PictureBox();
			this.top_cbtn_close = new System.Windows.Forms.PictureBox();

			top_cbtn_code.BackColor = System.Drawing.Color.Transparent;
			top_cbtn_del.BackColor = System.Drawing.Color.Transparent;
			top_cbtn_condition.BackColor = System.Drawing.Color.Transparent;
			top_cbtn_print.BackColor = System.Drawing.Color.Transparent;
			top_cbtn_search.BackColor = System.Drawing.Color.Transparent;
			top_cbtn_close.BackColor = System.Drawing.Color.Transparent;

			//코드도움  
			top_cbtn_code_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_code_normal);
			top_cbtn_code_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_code_over);
			top_cbtn_code_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_code_click);
			top_cbtn_code_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_code_disable);

			//선택삭제
			top_cbtn_del_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_del_normal);
			top_cbtn_del_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_del_over);
			top_cbtn_del_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_del_click);
			top_cbtn_del_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_del_disable);

			//검색버튼
			top_cbtn_search_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_search_normal);
			top_cbtn_search_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_search_over);
			top_cbtn_search_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_search_click);
			top_cbtn_search_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_search_disable);

			//구분자프린트
			top_rbtn_division_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_division_normal);
			top_rbtn_division_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_division_over);
			top_rbtn_division_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_division_click);
			top_rbtn_division_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_rbtn_division_disable);

			//인쇄
			top_cbtn_print_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_print_normal);
			top_cbtn_print_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_print_over);
			top_cbtn_print_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_print_click);
			top_cbtn_print_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_print_disable);

			//조건찾기
			top_cbtn_condition_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_condition_normal);
			top_cbtn_condition_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_condition_over);
			top_cbtn_condition_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_condition_click);
			top_cbtn_condition_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_condition_disable);

			//닫기
			top_cbtn_close_normal = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_close_normal);
			top_cbtn_close_over = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_close_over);
			top_cbtn_close_click = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_close_click);
			top_cbtn_close_disable = this.ImageManager(SydaZaForm.IMAGELLIST.top_cbtn_close_disable);

			//
			this.top_cbtn_code.Image = this._toolButton_Code_Enable ? top_cbtn_code_normal : top_cbtn_code_disable;
			this.top_cbtn_code.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.top_cbtn_code.Margin = new System.Windows.Forms.Padding(0);
			this.top_cbtn_code.Size = new Size(this.top_cbtn_code_normal.Width, this.top_cbtn_code_normal.Height); ;
			this.top_cbtn_code.MouseLeave += new EventHandler(this.top_cbtn_code_MouseLeave);
			this.top_cbtn_code.MouseEnter += new EventHandler(this.top_cbtn_code_MouseEnter);
			this.top_cbtn_code.MouseDown += new MouseEventHandler(this.top_cbtn_code_MouseDown);
			this.top_cbtn_code.MouseUp += new MouseEventHandler(this.top_cbtn_code_MouseUp);
			//
			this.top_cbtn_del.Image = this._toolButton_Delete_Enable ? top_cbtn_del_normal : top_cbtn_del_disable;
			this.top_cbtn_del.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.top_cbtn_del.Margin = new System.Windows.Forms.Padding(0);
			this.top_cbtn_del.Size = new Size(this.top_cbtn_del_normal.Width, this.top_cbtn_del_normal.Height);
			this.top_cbtn_del.MouseLeave += new EventHandler(this.top_cbtn_del_MouseLeave);
			this.top_cbtn_del.MouseEnter += new EventHandler(this.top_cbtn_del_MouseEnter);
			this.top_cbtn_del.MouseDown += new MouseEventHandler(this.top_cbtn_del_MouseDown);
			this.top_cbtn_del.MouseUp += new MouseEventHandler(this.top_cbtn_del_MouseUp);
			//
			this.top_cbtn_search.Image = this._toolButton_Search_Enable ? top_cbtn_search_normal : top_cbtn_search_disable;
			this.top_cbtn_search.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.top_cbtn_search.Margin = new System.Windows.Forms.Padding(0);
			this.top_cbtn_search.Size = new Size(this.top_cbtn_search_normal.Width, this.top_cbtn_search_normal.Height);
			this.top_cbtn_search.MouseLeave += new EventHandler(this.top_cbtn_search_MouseLeave);
			this.top_cbtn_search.MouseEnter += new EventHandler(this.top_cbtn_search_MouseEnter);
			this.top_cbtn_search.MouseDown += new MouseEventHandler(this.top_cbtn_search_MouseDown);
			this.top_cbtn_search.MouseUp += new MouseEventHandler(this.top_cbtn_search_MouseUp);
			//
			this.top_cbtn_print.Image = this._toolButton_Print_Enable ? top_cbtn_print_normal : top_cbtn_print_disable;
			this.top_cbtn_print.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.top_cbtn_print.Margin = new System.Windows.Forms.Padding(0);
			this.top_cbtn_print.Size = new Size(this.top_cbtn_print_normal.Width, this.top_cbtn_print_normal.Height);
			this.top_cbtn_print.MouseLeave += new EventHandler(this.top_cbtn_print_MouseLeave);
			this.top_cbtn_print.MouseEnter += new EventHandler(this.top_cbtn_print_MouseEnter);
			this.top_cbtn_print.MouseDown += new MouseEventHandler(this.top_cbtn_print_MouseDown);
			this.top_cbtn_print.MouseUp += new MouseEventHandler(this.top_cbtn_print_MouseUp);
			//
			this.top_cbtn_condition.Image = this._toolButton_ConditionSearch_Enable ? top_cbtn_condition_normal : top_cbtn_condition_disable;
			this.top_cbtn_condition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.top_cbtn_condition.Margin = new System.Windows.Forms.Padding(0);
			this.top_cbtn_condition.Size = new Size(this.top_cbtn_condition_normal.Width, this.top_cbtn_condition_normal.Height);
			this.top_cbtn_condition.MouseLeave += new EventHandler(this.top_cbtn_condition_MouseLeave);
			this.top_cbtn_condition.MouseEnter += new EventHandler(this.top_cbtn_condition_MouseEnter);
			this.top_cbtn_condition.MouseDown += new MouseEventHandler(this.top_cbtn_condition_MouseDown);
			this.top_cbtn_condition.MouseUp += new MouseEventHandler(this.top_cbtn_condition_MouseUp);
			//
			this.top_cbtn_close.Image = this._toolButton_Close_Enable ? top_cbtn_close_normal : top_cbtn_close_disable;
			this.top_cbtn_close.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.top_cbtn_close.Margin = new System.Windows.Forms.Padding(0);
			this.top_cbtn_close.Size = new Size(this.top_cbtn_close_normal.Width, this.top_cbtn_close_normal.Height);
			this.top_cbtn_close.MouseLeave += new EventHandler(this.top_cbtn_close_MouseLeave);
			this.top_cbtn_close.MouseEnter += new EventHandler(this.top_cbtn_close_MouseEnter);
			this.top_cbtn_close.MouseDown += new MouseEventHandler(this.top_cbtn_close_MouseDown);
			this.top_cbtn_close.MouseUp += new MouseEventHandler(this.top_cbtn_close_MouseUp);
			//
			this.top_cbtn_code.Location = new Point(6, (this.panel_공동버튼영역.Height - top_cbtn_del_normal.Height) / 2);
			// Each X reads the previous button's Right, so these lines must stay in this order and
			// after the Size assignments above.
			this.top_cbtn_del.Location = new Point(this.top_cbtn_code.Right + 7, (this.panel_공동버튼영역.Height - top_cbtn_del_normal.Height) / 2);
			this.top_cbtn_condition.Location = new Point(this.top_cbtn_del.Right + 7, (this.panel_공동버튼영역.Height - top_cbtn_condition_normal.Height) / 2);
			this.top_cbtn_print.Location = new Point(this.top_cbtn_condition.Right + 7, (this.panel_공동버튼영역.Height - top_cbtn_print_normal.Height) / 2);
			this.top_cbtn_search.Location = new Point(this.top_cbtn_print.Right + 7, (this.panel_공동버튼영역.Height - top_cbtn_search_normal.Height) / 2);
			this.top_cbtn_close.Location = new Point(this.top_cbtn_search.Right + 7, (this.panel_공동버튼영역.Height - top_cbtn_search_normal.Height) / 2);
			//
			this.panel_공동버튼영역.Controls.Add(this.top_cbtn_code);
			this.panel_공동버튼영역.Controls.Add(this.top_cbtn_search);
			this.panel_공동버튼영역.Controls.Add(this.top_cbtn_print);
			this.panel_공동버튼영역.Controls.Add(this.top_cbtn_condition);
			this.panel_공동버튼영역.Controls.Add(this.top_cbtn_del);
			this.panel_공동버튼영역.Controls.Add(this.top_cbtn_close);
			//

			// 삭제버튼패널
			if (this._enableDeletePanel) {
				this._delete_Panel = new ToolDeleteButtonPanel();
				this._delete_Panel.Location = new System.Drawing.Point(82, _panel_창제어관련_버튼영역_Width);
				this._delete_Panel.Name = "_delete_Panel";
				this._delete_Panel.Visible = false;
				this.Controls.Add(this._delete_Panel);
				this._delete_Panel.DeleteClick += new EventHandler(this._delete_Panel_DeleteClick);
				this._delete_Panel.AllDeleteClick += new EventHandler(this._delete_Panel_AllDeleteClick);
			}
		}

		/// <summary>
		/// Fills panel_기수_창_제어영역 with the platform picture box and four labels. lbYear, lbGisu and
		/// lbCompony are right-aligned against the help panel, and lbDetachMenu is placed at a
		/// fixed X.
		/// </summary>
		private void InitializeComponyInfo() {
			// _pbPlatform is sized even for dialog-style forms, but only added to the panel when
			// the form is not dialog-style.
			_pbPlatform.BackColor = System.Drawing.Color.Transparent;
			_pbPlatform.Location = new System.Drawing.Point(0, 0);
			_pbPlatform.Size = new System.Drawing.Size(_panel_MenuButton_Height, _panel_기수_창_제어영역_Height);

			if (m_ShowDialogStyle) return;

			this.panel_기수_창_제어영역.Controls.Add(this._pbPlatform);

			// AutoSize lets the label's width follow its text, and the right-to-left placement
			// further down depends on those widths.
			this.lbCompony.AutoSize = true;
				this.lbCompony.Font = new Font("굴림체", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
			this.lbCompony.BackColor = System.Drawing.Color.Transparent;
			// All three info labels share ComponyInfo_Change for text changes. Their MouseDown and
			// MouseMove go to the panel's own handlers, so presses on a label reach the same code
			// as presses on the panel.
			this.lbCompony.TextChanged += new EventHandler(this.ComponyInfo_Change);
			this.lbCompony.Name = "lbCompony";
			this.lbCompony.Text = _compony;
			this.lbCompony.TabIndex = 1;
			this.lbCompony.MouseDown += new MouseEventHandler(this.panel_기수_창_제어영역_MouseDown);
			this.lbCompony.MouseMove += new MouseEventHandler(this.panel_기수_창_제어영역_MouseMove);
			this.panel_기수_창_제어영역.Controls.Add(this.lbCompony);

			this.lbGisu.AutoSize = true;
				this.lbGisu.Font = new Font("굴림체", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
			this.lbGisu.BackColor = System.Drawing.Color.Transparent;
			this.lbGisu.TextChanged += new EventHandler(this.ComponyInfo_Change);
			this.lbGisu.Name = "lbGisu";
			this.lbGisu.Text = _gisu;
			this.lbGisu.TabIndex = 1;
			this.lbGisu.MouseDown += new MouseEventHandler(this.panel_기수_창_제어영역_MouseDown);
			this.lbGisu.MouseMove += new MouseEventHandler(this.panel_기수_창_제어영역_MouseMove);
			this.panel_기수_창_제어영역.Controls.Add(this.lbGisu);

			this.lbYear.AutoSize = true;
				this.lbYear.Font = new Font("굴림체", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
			this.lbYear.BackColor = System.Drawing.Color.Transparent;
			this.lbYear.TextChanged += new EventHandler(this.ComponyInfo_Change);
			this.lbYear.Name = "lbYear";
			this.lbYear.Text = _year;
			this.lbYear.TabIndex = 1;
			this.lbYear.MouseDown += new MouseEventHandler(this.panel_기수_창_제어영역_MouseDown);
			this.lbYear.MouseMove += new MouseEventHandler(this.panel_기수_창_제어영역_MouseMove);
			this.panel_기수_창_제어영역.Controls.Add(this.lbYear);

			//메뉴 다운시 보여질 메뉴명
			this.lbDetachMenu.AutoSize = true;
			this.lbDetachMenu.Font = new Font("굴림체", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
			this.lbDetachMenu.BackColor = System.Drawing.Color.Transparent;
			this.lbDetachMenu.ForeColor = System.Drawing.Color.White;
			this.lbDetachMenu.Name = "lbDetachMenu";
			this.lbDetachMenu.Text = this.Text;
			this.lbDetachMenu.TabIndex = 1;
			this.panel_기수_창_제어영역.Controls.Add(this.lbDetachMenu);

			// Labels are placed right to left. lbYear ends 4 px before the help panel's left edge,
			// and lbGisu and lbCompony each butt against the label to their right. For example,
			// help Left 500 with widths 40, 30 and 100 gives X = 456, 426 and 326.
			if (this.panel_도움말_버튼영역 != null)
			{
				int lbYearNewPositionX = this.panel_도움말_버튼영역.Left - 4 - this.lbYear.Width;
				this.lbYear.Location = new Point(lbYearNewPositionX, (_panel_기수_창_제어영역_Height - this.lbYear.Height) / 2);

				int lbGisuNewPositionX = this.lbYear.Left - this.lbGisu.Width;
				this.lbGisu.Location = new Point(lbGisuNewPositionX, (_panel_기수_창_제어영역_Height - this.lbGisu.Height) / 2);

				int lbComponyNewPositionX = this.lbGisu.Left - this.lbCompony.Width;
				this.lbCompony.Location = new Point(lbComponyNewPositionX, (_panel_기수_창_제어영역_Height - this.lbCompony.Height) / 2);
			}

			// Every label is centered vertically as (panel height − label height) / 2. This one's
			// X comes from _client_Location_Y as it stands.
			this.lbDetachMenu.Location = new Point(_client_Location_Y, (_panel_기수_창_제어영역_Height - this.lbDetachMenu.Height) / 2);

			// The form's title text is saved in _DzTitle before lbTitle is emptied.
			_DzTitle = this.Text;
			lbTitle.Text = "";
		}
		/// <summary>컨텍스트 메뉴 출력
		/// 
		/// </summary>
		/// <param name="pt">컨텍스트를 출력할 위치</param>
		/// <param name="iContext">컨텍스트 메뉴의 위치별 구성을 구현하는 ContextMenu 보유 Control에 대한 추상화</param>
		/// <returns>true :컨텍스트 출력, false : 내보낼 컨텍스트가 없는 경우</returns>
		private bool ShowContextMenuStrip(System.Drawing.Point pt, IContextMenu iContext, Control actionControl) {

			// One strip is reused across calls. Its items are cleared on every call after the
			// first, and on the first call the strip is created.
			if (this.m_ContextMenu_Form != null)
			{
				this.m_ContextMenu_Form.Items.Clear();
			}
			
			if (this.m_ContextMenu_Form == null)
				this.m_ContextMenu_Form = new SydaZaContextMenuStrip();
			this.m_ContextMenu_Form.Name = "우클릭";
			ContextUserData objData = new ContextUserData(ContextMenuWhere.Form);

			//기능모음 출력 중이면 안됨
			if (this._기능모음_openMenu == CustomButtonState.Open) {
				Rectangle rect = new Rectangle(this._기능모음버튼_Panel.Location, this._기능모음버튼_Panel.Size);
				if (rect.Contains(pt)) {
					return false;
				}
			}
			Control c = this.GetChildAtPoint(pt);	//제목표시줄
			if (c != null) {
				// Converts pt from form coordinates into c's coordinates. For example, pt (120,
				// 10) over a child at (100, 0) becomes (20, 10).
				Point localPointOfC = new Point(pt.X - c.Left, pt.Y - c.Top);
				// This walks down to the deepest child under the point. Each step recomputes the
				// local point from the previous local point using the new child's offset.
				while (c.GetChildAtPoint(localPointOfC) != null) {	//CustomToolButtonPanel 파악
					c = c.GetChildAtPoint(localPointOfC);
					localPointOfC = new Point(localPointOfC.X - c.Left, localPointOfC.Y - c.Top);
				}
				// A title-bar tool button under the cursor gets a menu with a single removal item.
				// That menu is shown immediately, yet the method still returns false.
				SydaZaCustomToolDzButton dzBt = c as SydaZaCustomToolDzButton;
				if (dzBt != null) {		//기능모음 중 제목 표시줄의 버튼일 경우
					SydaZaToolStripMenuItem item1 = new SydaZaToolStripMenuItem();
					item1.Text = "제목표시줄 삭제";
					this.m_ContextMenu_Form.Items.Add(item1);
					// The Name packs the category number and the button's name around "_N_". For
					// example, category 3 and "btnSave" give "3_N_btnSave", which menuItem_Click
					// splits apart.
					item1.Name = ((int)dzBt.Category).ToString() + "_N_" + dzBt.Name;
					item1.Click += new EventHandler(this.menuItem_Click);
					this.m_ContextMenu_Form.Show(this, pt.X, pt.Y);
					return false;

				}
			}
			this.m_ContextMenu_Form.BringToFront();


			// A separator is added first. If it is still the first item after the extension hook,
			// it is removed further down.
			this.m_ContextMenu_Form.Items.Add(new ToolStripSeparator());

			// The context supplies a count and receives the strip plus that many fresh items. A
			// count of zero or less skips SetMenuItem entirely.
			if (iContext != null) {
				int iCount = iContext.GetItemCount();
				if (iCount > 0) {
					SydaZaToolStripMenuItem[] arr = new SydaZaToolStripMenuItem[iCount];
					for (int i = 0; i < iCount; i++)
						arr[i] = new SydaZaToolStripMenuItem();
					iContext.SetMenuItem(this.m_ContextMenu_Form, arr);
				}
			}

			if (this._allowCalculator) {
				SydaZaToolStripMenuItem m_ContextMenu_Calc = new SydaZaToolStripMenuItem();
				m_ContextMenu_Calc.Text = "계산기";
				this.m_ContextMenu_Form.Items.Add(m_ContextMenu_Calc);
				m_ContextMenu_Calc.Click += new EventHandler(this.Calculator_Click);
			}

			if (this._allowDescription) {
				SydaZaToolStripMenuItem m_ContextMenu_Description = new SydaZaToolStripMenuItem();
				m_ContextMenu_Description.Text = _decriptionContextMenuString;
				this.m_ContextMenu_Form.Items.Add(m_ContextMenu_Description);
				m_ContextMenu_Description.Click += new EventHandler(this.DeSctription_Click);
			}

			//확장
			if(OnSetContextMenuItem(this.m_ContextMenu_Form, actionControl)) {

				// Trimming a leading and a trailing separator keeps the menu from starting or
				// ending with a line. The count checks guard the case where every item was
				// removed.
				if (this.m_ContextMenu_Form.Items.Count > 0 && this.m_ContextMenu_Form.Items[0] is ToolStripSeparator)
					this.m_ContextMenu_Form.Items.RemoveAt(0);
				if (this.m_ContextMenu_Form.Items.Count > 0 && this.m_ContextMenu_Form.Items[this.m_ContextMenu_Form.Items.Count - 1] is ToolStripSeparator)
					this.m_ContextMenu_Form.Items.RemoveAt(this.m_ContextMenu_Form.Items.Count - 1);

				// If nothing remains after trimming, control falls through to return false.
				if (this.m_ContextMenu_Form.Items.Count > 0) {

					if (this.Attach) {
						string ss = "";
						Control control = this;
						while (ss != "MainForm") {
							ss = "MainForm";
							control = this;
						}
						if (control.Location.X + this.Width > 0) {
							int left = this.Width - (control.Location.X + control.Width) - this.m_ContextMenu_Form.Width / 2;
							int right = this.Width - (control.Location.X + this.Width) - 2;
							if (pt.X >= left && pt.X < right) {
								pt.X = left;
							}
						} else {
							int left = this.Width - this.m_ContextMenu_Form.Width / 2;
							if (pt.X >= left) {
								pt.X = left;
							}
						}
						this.m_ContextMenu_Form.Show(this, pt.X, pt.Y);
					} else {
						// When the form's right edge is at a positive X, an X between left and
						// right is snapped to left. When the right edge is at or before zero, X is
						// capped at Width − menuWidth / 2 − 2. For example, Width 800 and menu
						// width 120 cap X at 738.
						if (this.Location.X + this.Width > 0) {
							int left = this.Width - (this.Location.X + this.Width) - this.m_ContextMenu_Form.Width / 2 - 2;
							int right = this.Width - (this.Location.X + this.Width) - 2;
							if (pt.X >= left && pt.X < right) {
								pt.X = left;
							}
							System.Diagnostics.Debug.WriteLine(Convert.ToString(pt.X));
						} else {
							int left = this.Width - this.m_ContextMenu_Form.Width / 2 - 2;
							if (pt.X >= left) {
								pt.X = left;
							}
						}
						this.m_ContextMenu_Form.Show(this, pt.X, pt.Y);
					}
					// True is returned only on this path, after the menu has been shown with at
					// least one item.
					return true;
				}
			}


			return false;
		}

		/// <summary>
		/// Turns a removal item's Name back into a category and control name, then hands them to
		/// the 기능모음 option handler with HasdzButton false. For example, "3_N_btnSave" has "_N_" at
		/// index 1, which gives category 3 and a control name of "btnSave" (length 11 − 1 − 3 = 7).
		/// A Name without "_N_" gives −1 here, and Substring(0, −1) throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void menuItem_Click(object sender, EventArgs e) {
			SydaZaCustomToolButtonEventArgs arg = new SydaZaCustomToolButtonEventArgs();
			arg.HasdzButton = false;

			string category_Name = ((SydaZaToolStripMenuItem)sender).Name;
			int indexof_N = category_Name.IndexOf("_N_");
			arg.ResultCategory = (CustomToolButtonCategory)(Convert.ToInt32(category_Name.Substring(0, indexof_N)));
			arg.ControlName = category_Name.Substring(indexof_N + 3, category_Name.Length - indexof_N - 3);
			this._기능모음버튼_Panel_FuncButtonOptionClick(arg);
			// When lbCompInfo shows text, its width is stretched from its Left to
			// _customToolButtonControler.EndX, after the option handler has run.
			if (this.lbCompInfo.Text != "") {
				this.lbCompInfo.Width = this._customToolButtonControler.EndX - this.lbCompInfo.Left;
			}
		}

		#region 공통버튼 이미지 바뀌기


		/// <summary>
		/// Leaving restores the resting image, which is either disabled or normal. The enable flag
		/// is read on every event, so a flag change takes effect on the next mouse move.
		/// </summary>
		private void top_cbtn_code_MouseLeave(object sender, EventArgs e) {
			if (!this._toolButton_Code_Enable) {
				top_cbtn_code.Image = this.top_cbtn_code_disable;
			} else {
				top_cbtn_code.Image = this.top_cbtn_code_normal;
			}
		}

		/// <summary>
		/// Hover shows the over image only when the button is enabled, and a disabled button keeps
		/// its disabled image.
		/// </summary>
		private void top_cbtn_code_MouseEnter(object sender, EventArgs e) {
			if (!this._toolButton_Code_Enable) {
				top_cbtn_code.Image = this.top_cbtn_code_disable;
			} else {
				top_cbtn_code.Image = this.top_cbtn_code_over;
			}
		}

		#endregion

	}
}
