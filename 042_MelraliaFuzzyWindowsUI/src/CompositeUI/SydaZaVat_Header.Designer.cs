namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	partial class SydaZaVat_Header
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				if (_NextControl != null)
				{
					_NextControl.Dispose();
					_NextControl = null;
				}
			}

			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting4 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting5 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting6 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting setting7 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting();
            this.m_Container = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer();
            this.compGubun = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.dzLabel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.comGisu = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.dzLabel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.comYehak = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.dzLabel9 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compGigan = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.dzLabel4 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtStartYear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.dzLabel8 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.comMonStart = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.dzLabel6 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtEndYear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.dzLabel5 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.comMonEnd = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.dzLabel7 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compSingo_Gu = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.dzLabel3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.comSingo_Gu = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.dzLabel10 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compChaSu = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.lbChaSu = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtChaSu = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.BtnChaSu = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.compSingo = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.lblSinTitle = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtSinYear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.lblSinYear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.comSinMon = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.lbl = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtSinDay = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.dzLabel11 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compGase = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.comGase = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox();
            this.dzLabel12 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compBtn = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.btnEvent = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
            this.compFin = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.lblFinish = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compSort = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.lblSortText = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.compBigo = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.dzlblBigo = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.m_Container.SuspendLayout();
            this.compGubun.SuspendLayout();
            this.compGigan.SuspendLayout();
            this.compSingo_Gu.SuspendLayout();
            this.compChaSu.SuspendLayout();
            this.compSingo.SuspendLayout();
            this.compGase.SuspendLayout();
            this.compBtn.SuspendLayout();
            this.compFin.SuspendLayout();
            this.compSort.SuspendLayout();
            this.compBigo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Container
            // 
            this.m_Container.AutoFlowBreak = false;
            this.m_Container.BackGroundMode = Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer.ContainerBgMode.Color;
            this.m_Container.Controls.Add(this.compGubun);
            this.m_Container.Controls.Add(this.compGigan);
            this.m_Container.Controls.Add(this.compSingo_Gu);
            this.m_Container.Controls.Add(this.compChaSu);
            this.m_Container.Controls.Add(this.compSingo);
            this.m_Container.Controls.Add(this.compGase);
            this.m_Container.Controls.Add(this.compBtn);
            this.m_Container.Controls.Add(this.compFin);
            this.m_Container.Controls.Add(this.compBigo);
            this.m_Container.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_Container.Location = new System.Drawing.Point(0, 0);
            this.m_Container.Margin = new System.Windows.Forms.Padding(5);
            this.m_Container.Name = "m_Container";
            this.m_Container.Padding = new System.Windows.Forms.Padding(5);
            this.m_Container.Size = new System.Drawing.Size(1251, 39);
            this.m_Container.TabIndex = 0;
            this.m_Container.FinishEdit += new Melralia.Framework.Windows.Interfaces.DzEditEventHandler(this.m_Container_FinishEdit);
            this.m_Container.EnterCell += new Melralia.Framework.Windows.Interfaces.DzEventHandler(this.m_Container_EnterCell);
            this.m_Container.MoveCell += new Melralia.Framework.Windows.Interfaces.DzMoveFocusEventHandler(this.m_Container_MoveCell);
            // 
            // compGubun
            // 
            this.compGubun.Controls.Add(this.dzLabel1);
            this.compGubun.Controls.Add(this.comGisu);
            this.compGubun.Controls.Add(this.dzLabel2);
            this.compGubun.Controls.Add(this.comYehak);
            this.compGubun.Controls.Add(this.dzLabel9);
            this.compGubun.Location = new System.Drawing.Point(7, 8);
            this.compGubun.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compGubun.Name = "compGubun";
            this.compGubun.Size = new System.Drawing.Size(155, 22);
            this.compGubun.TabIndex = 0;
            // 
            // dzLabel1
            // 
            this.dzLabel1.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel1.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel1.LabelToolTip = false;
            this.dzLabel1.Location = new System.Drawing.Point(1, 0);
            this.dzLabel1.Margin = new System.Windows.Forms.Padding(1);
            this.dzLabel1.Name = "dzLabel1";
            this.dzLabel1.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel1.Size = new System.Drawing.Size(33, 21);
            this.dzLabel1.Text = "구분:";
            this.dzLabel1.TextKey = "";
            // 
            // comGisu
            // 
            setting1.ItemKey = "1";
            setting1.ItemValue = "1";
            setting2.ItemKey = "2";
            setting2.ItemValue = "2";
            this.comGisu.CollectionItems.AddRange(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting[] {
            setting1,
            setting2});
            this.comGisu.DisplayMember = "ItemValue";
            this.comGisu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comGisu.GuideKey = null;
            this.comGisu.IntegralHeight = false;
            this.comGisu.Location = new System.Drawing.Point(35, 0);
            this.comGisu.Margin = new System.Windows.Forms.Padding(0);
            this.comGisu.MaxDropDownItems = 2;
            this.comGisu.MaxLength = 1;
            this.comGisu.Name = "comGisu";
            this.comGisu.RequireInput = true;
            this.comGisu.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.TypeCombo;
            this.comGisu.Size = new System.Drawing.Size(36, 21);
            this.comGisu.ValueMember = "ItemKey";
            this.comGisu.SelectedIndexChanged += new System.EventHandler(this.comGisu_SelectedIndexChanged);
            // 
            // dzLabel2
            // 
            this.dzLabel2.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel2.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel2.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel2.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel2.LabelToolTip = false;
            this.dzLabel2.Location = new System.Drawing.Point(74, 0);
            this.dzLabel2.Name = "dzLabel2";
            this.dzLabel2.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel2.Size = new System.Drawing.Size(13, 21);
            this.dzLabel2.Text = "기";
            this.dzLabel2.TextKey = "";
            // 
            // comYehak
            // 
            setting3.ItemKey = "1";
            setting3.ItemValue = "1. 예정";
            setting4.ItemKey = "2";
            setting4.ItemValue = "2. 확정";
            setting5.ItemKey = "3";
            setting5.ItemValue = "3. 수정";
            this.comYehak.CollectionItems.AddRange(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting[] {
            setting3,
            setting4,
            setting5});
            this.comYehak.DisplayMember = "ItemValue";
            this.comYehak.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comYehak.GuideKey = null;
            this.comYehak.IntegralHeight = false;
            this.comYehak.Location = new System.Drawing.Point(93, 0);
            this.comYehak.MaxDropDownItems = 3;
            this.comYehak.MaxLength = 1;
            this.comYehak.Name = "comYehak";
            this.comYehak.RequireInput = true;
            this.comYehak.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.TypeCombo;
            this.comYehak.Size = new System.Drawing.Size(59, 21);
            this.comYehak.ValueMember = "ItemKey";
            this.comYehak.SelectedIndexChanged += new System.EventHandler(this.comYehak_SelectedIndexChanged);
            // 
            // dzLabel9
            // 
            this.dzLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(227)))), ((int)(((byte)(228)))));
            this.dzLabel9.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(227)))), ((int)(((byte)(228)))));
            this.dzLabel9.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel9.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel9.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel9.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel9.LabelToolTip = false;
            this.dzLabel9.Location = new System.Drawing.Point(155, 0);
            this.dzLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel9.Name = "dzLabel9";
            this.dzLabel9.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel9.Size = new System.Drawing.Size(0, 21);
            this.dzLabel9.TextKey = "";
            this.dzLabel9.Visible = false;
            // 
            // compGigan
            // 
            this.compGigan.Controls.Add(this.dzLabel4);
            this.compGigan.Controls.Add(this.txtStartYear);
            this.compGigan.Controls.Add(this.dzLabel8);
            this.compGigan.Controls.Add(this.comMonStart);
            this.compGigan.Controls.Add(this.dzLabel6);
            this.compGigan.Controls.Add(this.txtEndYear);
            this.compGigan.Controls.Add(this.dzLabel5);
            this.compGigan.Controls.Add(this.comMonEnd);
            this.compGigan.Controls.Add(this.dzLabel7);
            this.compGigan.Location = new System.Drawing.Point(166, 8);
            this.compGigan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compGigan.Name = "compGigan";
            this.compGigan.Size = new System.Drawing.Size(268, 22);
            this.compGigan.TabIndex = 1;
            // 
            // dzLabel4
            // 
            this.dzLabel4.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel4.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel4.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel4.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel4.LabelToolTip = false;
            this.dzLabel4.Location = new System.Drawing.Point(1, 0);
            this.dzLabel4.Margin = new System.Windows.Forms.Padding(1);
            this.dzLabel4.Name = "dzLabel4";
            this.dzLabel4.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel4.Size = new System.Drawing.Size(33, 21);
            this.dzLabel4.Text = "기간:";
            this.dzLabel4.TextKey = "";
            // 
            // txtStartYear
            // 
            this.txtStartYear.EditorStyle = ((Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType)(0));
            this.txtStartYear.Enabled = false;
            this.txtStartYear.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtStartYear.GuideKey = null;
            this.txtStartYear.HAlign = System.Drawing.StringAlignment.Center;
            this.txtStartYear.InputChars = "1,2,3,4,5,6,7,8,9,0";
            this.txtStartYear.Location = new System.Drawing.Point(35, 0);
            this.txtStartYear.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartYear.MaxLength = ((ushort)(4));
            this.txtStartYear.Name = "txtStartYear";
            this.txtStartYear.RequireInput = true;
            this.txtStartYear.Size = new System.Drawing.Size(34, 21);
            this.txtStartYear.TabIndex = 1;
            this.txtStartYear.TabStop = false;
            // 
            // dzLabel8
            // 
            this.dzLabel8.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel8.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel8.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel8.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel8.LabelToolTip = false;
            this.dzLabel8.Location = new System.Drawing.Point(72, 0);
            this.dzLabel8.Name = "dzLabel8";
            this.dzLabel8.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel8.Size = new System.Drawing.Size(12, 21);
            this.dzLabel8.Text = "년";
            this.dzLabel8.TextKey = "";
            // 
            // comMonStart
            // 
            this.comMonStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comMonStart.GuideKey = null;
            this.comMonStart.IntegralHeight = false;
            this.comMonStart.Location = new System.Drawing.Point(90, 0);
            this.comMonStart.MaxDropDownItems = 12;
            this.comMonStart.MaxLength = 2;
            this.comMonStart.Name = "comMonStart";
            this.comMonStart.RequireInput = true;
            this.comMonStart.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.MonthCombo;
            this.comMonStart.Size = new System.Drawing.Size(38, 21);
            this.comMonStart.FinishEdit += new Melralia.Framework.Windows.Interfaces.DzEditEventHandler(this.comMonStart_FinishEdit);
            // 
            // dzLabel6
            // 
            this.dzLabel6.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel6.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel6.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel6.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel6.LabelToolTip = false;
            this.dzLabel6.Location = new System.Drawing.Point(131, 0);
            this.dzLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel6.Name = "dzLabel6";
            this.dzLabel6.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel6.Size = new System.Drawing.Size(27, 21);
            this.dzLabel6.Text = "월~";
            this.dzLabel6.TextKey = "";
            // 
            // txtEndYear
            // 
            this.txtEndYear.EditorStyle = ((Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType)(0));
            this.txtEndYear.Enabled = false;
            this.txtEndYear.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtEndYear.GuideKey = null;
            this.txtEndYear.HAlign = System.Drawing.StringAlignment.Center;
            this.txtEndYear.InputChars = "1,2,3,4,5,6,7,8,9,0";
            this.txtEndYear.Location = new System.Drawing.Point(161, 0);
            this.txtEndYear.MaxLength = ((ushort)(4));
            this.txtEndYear.Name = "txtEndYear";
            this.txtEndYear.RequireInput = true;
            this.txtEndYear.Size = new System.Drawing.Size(34, 21);
            this.txtEndYear.TabIndex = 5;
            this.txtEndYear.TabStop = false;
            // 
            // dzLabel5
            // 
            this.dzLabel5.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel5.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel5.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel5.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel5.LabelToolTip = false;
            this.dzLabel5.Location = new System.Drawing.Point(198, 0);
            this.dzLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel5.Name = "dzLabel5";
            this.dzLabel5.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel5.Size = new System.Drawing.Size(13, 21);
            this.dzLabel5.Text = "년";
            this.dzLabel5.TextKey = "";
            // 
            // comMonEnd
            // 
            this.comMonEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comMonEnd.GuideKey = null;
            this.comMonEnd.IntegralHeight = false;
            this.comMonEnd.Location = new System.Drawing.Point(214, 0);
            this.comMonEnd.MaxDropDownItems = 12;
            this.comMonEnd.MaxLength = 2;
            this.comMonEnd.Name = "comMonEnd";
            this.comMonEnd.RequireInput = true;
            this.comMonEnd.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.MonthCombo;
            this.comMonEnd.Size = new System.Drawing.Size(38, 21);
            this.comMonEnd.FinishEdit += new Melralia.Framework.Windows.Interfaces.DzEditEventHandler(this.comMonEnd_FinishEdit);
            this.comMonEnd.KeyUp += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.comMonEnd_KeyUp);
            // 
            // dzLabel7
            // 
            this.dzLabel7.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel7.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel7.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel7.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel7.LabelToolTip = false;
            this.dzLabel7.Location = new System.Drawing.Point(255, 0);
            this.dzLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel7.Name = "dzLabel7";
            this.dzLabel7.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel7.Size = new System.Drawing.Size(13, 21);
            this.dzLabel7.Text = "월";
            this.dzLabel7.TextKey = "";
            // 
            // compSingo_Gu
            // 
            this.compSingo_Gu.Controls.Add(this.dzLabel3);
            this.compSingo_Gu.Controls.Add(this.comSingo_Gu);
            this.compSingo_Gu.Controls.Add(this.dzLabel10);
            this.compSingo_Gu.Location = new System.Drawing.Point(438, 8);
            this.compSingo_Gu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compSingo_Gu.Name = "compSingo_Gu";
            this.compSingo_Gu.Size = new System.Drawing.Size(126, 22);
            this.compSingo_Gu.TabIndex = 2;
            this.compSingo_Gu.Visible = false;
            // 
            // dzLabel3
            // 
            this.dzLabel3.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel3.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel3.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel3.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel3.LabelToolTip = false;
            this.dzLabel3.Location = new System.Drawing.Point(1, 0);
            this.dzLabel3.Margin = new System.Windows.Forms.Padding(1);
            this.dzLabel3.Name = "dzLabel3";
            this.dzLabel3.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel3.Size = new System.Drawing.Size(58, 21);
            this.dzLabel3.Text = "신고구분:";
            this.dzLabel3.TextKey = "";
            // 
            // comSingo_Gu
            // 
            this.comSingo_Gu.DisplayMember = "ItemValue";
            this.comSingo_Gu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comSingo_Gu.GuideKey = null;
            this.comSingo_Gu.IntegralHeight = false;
            this.comSingo_Gu.Location = new System.Drawing.Point(63, 0);
            this.comSingo_Gu.MaxLength = 1;
            this.comSingo_Gu.Name = "comSingo_Gu";
            this.comSingo_Gu.RequireInput = true;
            this.comSingo_Gu.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.TypeCombo;
            this.comSingo_Gu.Size = new System.Drawing.Size(60, 21);
            this.comSingo_Gu.ValueMember = "ItemKey";
            // 
            // dzLabel10
            // 
            this.dzLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(227)))), ((int)(((byte)(228)))));
            this.dzLabel10.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(227)))), ((int)(((byte)(228)))));
            this.dzLabel10.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel10.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel10.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel10.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel10.LabelToolTip = false;
            this.dzLabel10.Location = new System.Drawing.Point(126, 0);
            this.dzLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel10.Name = "dzLabel10";
            this.dzLabel10.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel10.Size = new System.Drawing.Size(0, 21);
            this.dzLabel10.TextKey = "";
            // 
            // compChaSu
            // 
            this.compChaSu.CodeHelpID = "FTB_ACCTCD";
            this.compChaSu.Controls.Add(this.lbChaSu);
            this.compChaSu.Controls.Add(this.txtChaSu);
            this.compChaSu.Controls.Add(this.BtnChaSu);
            this.compChaSu.Location = new System.Drawing.Point(568, 8);
            this.compChaSu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compChaSu.Name = "compChaSu";
            this.compChaSu.Size = new System.Drawing.Size(118, 22);
            this.compChaSu.TabIndex = 3;
            this.compChaSu.Visible = false;
            this.compChaSu.CodeHelp += new Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler(this.ChaSu_Codehelp);
            this.compChaSu.CodeSearch += new Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler(this.ChaSu_CodeSearch);
            // 
            // lbChaSu
            // 
            this.lbChaSu.CodeHelpID = "FTB_ACCTCD";
            this.lbChaSu.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbChaSu.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.lbChaSu.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.lbChaSu.Font = new System.Drawing.Font("굴림", 9F);
            this.lbChaSu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbChaSu.LabelToolTip = false;
            this.lbChaSu.Location = new System.Drawing.Point(1, 0);
            this.lbChaSu.Margin = new System.Windows.Forms.Padding(1);
            this.lbChaSu.Name = "lbChaSu";
            this.lbChaSu.OutterLIneColor = System.Drawing.Color.Empty;
            this.lbChaSu.Size = new System.Drawing.Size(58, 21);
            this.lbChaSu.Text = "수정차수:";
            this.lbChaSu.TextKey = "";
            // 
            // txtChaSu
            // 
            this.txtChaSu.CodeHelpID = "FTB_ACCTCD";
            this.txtChaSu.EditorStyle = ((Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType)(0));
            this.txtChaSu.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtChaSu.GuideKey = null;
            this.txtChaSu.HAlign = System.Drawing.StringAlignment.Center;
            this.txtChaSu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtChaSu.InputChars = "1,2,3";
            this.txtChaSu.Location = new System.Drawing.Point(63, 0);
            this.txtChaSu.MaxLength = ((ushort)(1));
            this.txtChaSu.Name = "txtChaSu";
            this.txtChaSu.Size = new System.Drawing.Size(25, 21);
            this.txtChaSu.TabIndex = 1;
            this.txtChaSu.TabStop = false;
            // 
            // BtnChaSu
            // 
            this.BtnChaSu.BackColor = System.Drawing.Color.Transparent;
            this.BtnChaSu.CodeHelpID = "FTB_ACCTCD";
            this.BtnChaSu.Focusable = false;
            this.BtnChaSu.ForeColor = System.Drawing.Color.Black;
            this.BtnChaSu.GuideKey = null;
            this.BtnChaSu.Location = new System.Drawing.Point(94, 0);
            this.BtnChaSu.MenuItems = new string[0];
            this.BtnChaSu.Name = "BtnChaSu";
            this.BtnChaSu.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.CodeHelp;
            this.BtnChaSu.Size = new System.Drawing.Size(21, 21);
            this.BtnChaSu.TabIndex = 2;
            this.BtnChaSu.Text = "dzButton1";
            this.BtnChaSu.TextKey = "";
            this.BtnChaSu.UseVisualStyleBackColor = true;
            // 
            // compSingo
            // 
            this.compSingo.Controls.Add(this.lblSinTitle);
            this.compSingo.Controls.Add(this.txtSinYear);
            this.compSingo.Controls.Add(this.lblSinYear);
            this.compSingo.Controls.Add(this.comSinMon);
            this.compSingo.Controls.Add(this.lbl);
            this.compSingo.Controls.Add(this.txtSinDay);
            this.compSingo.Controls.Add(this.dzLabel11);
            this.compSingo.Location = new System.Drawing.Point(690, 8);
            this.compSingo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compSingo.Name = "compSingo";
            this.compSingo.Size = new System.Drawing.Size(220, 22);
            this.compSingo.TabIndex = 4;
            // 
            // lblSinTitle
            // 
            this.lblSinTitle.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSinTitle.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.lblSinTitle.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.lblSinTitle.Font = new System.Drawing.Font("굴림", 9F);
            this.lblSinTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSinTitle.LabelToolTip = false;
            this.lblSinTitle.Location = new System.Drawing.Point(1, 0);
            this.lblSinTitle.Margin = new System.Windows.Forms.Padding(1);
            this.lblSinTitle.Name = "lblSinTitle";
            this.lblSinTitle.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblSinTitle.Size = new System.Drawing.Size(58, 21);
            this.lblSinTitle.Text = "신고일자:";
            this.lblSinTitle.TextKey = "";
            // 
            // txtSinYear
            // 
            this.txtSinYear.EditorStyle = ((Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType)(0));
            this.txtSinYear.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtSinYear.GuideKey = null;
            this.txtSinYear.HAlign = System.Drawing.StringAlignment.Center;
            this.txtSinYear.InputChars = "1,2,3,4,5,6,7,8,9,0";
            this.txtSinYear.Location = new System.Drawing.Point(63, 0);
            this.txtSinYear.MaxLength = ((ushort)(4));
            this.txtSinYear.Name = "txtSinYear";
            this.txtSinYear.Size = new System.Drawing.Size(34, 21);
            this.txtSinYear.TabIndex = 1;
            this.txtSinYear.TabStop = false;
            // 
            // lblSinYear
            // 
            this.lblSinYear.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSinYear.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.lblSinYear.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.lblSinYear.Font = new System.Drawing.Font("굴림", 9F);
            this.lblSinYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSinYear.LabelToolTip = false;
            this.lblSinYear.Location = new System.Drawing.Point(100, 0);
            this.lblSinYear.Margin = new System.Windows.Forms.Padding(0);
            this.lblSinYear.Name = "lblSinYear";
            this.lblSinYear.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblSinYear.Size = new System.Drawing.Size(15, 21);
            this.lblSinYear.Text = "년";
            this.lblSinYear.TextKey = "";
            // 
            // comSinMon
            // 
            this.comSinMon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comSinMon.GuideKey = null;
            this.comSinMon.IntegralHeight = false;
            this.comSinMon.Location = new System.Drawing.Point(118, 0);
            this.comSinMon.MaxDropDownItems = 12;
            this.comSinMon.MaxLength = 2;
            this.comSinMon.Name = "comSinMon";
            this.comSinMon.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.MonthCombo;
            this.comSinMon.Size = new System.Drawing.Size(38, 21);
            // 
            // lbl
            // 
            this.lbl.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.lbl.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.lbl.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl.LabelToolTip = false;
            this.lbl.Location = new System.Drawing.Point(159, 0);
            this.lbl.Margin = new System.Windows.Forms.Padding(0);
            this.lbl.Name = "lbl";
            this.lbl.OutterLIneColor = System.Drawing.Color.Empty;
            this.lbl.Size = new System.Drawing.Size(16, 21);
            this.lbl.Text = "월";
            this.lbl.TextKey = "";
            // 
            // txtSinDay
            // 
            this.txtSinDay.EditorStyle = ((Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType)(0));
            this.txtSinDay.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtSinDay.GuideKey = null;
            this.txtSinDay.HAlign = System.Drawing.StringAlignment.Near;
            this.txtSinDay.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtSinDay.Location = new System.Drawing.Point(178, 0);
            this.txtSinDay.MaxLength = ((ushort)(2));
            this.txtSinDay.Name = "txtSinDay";
            this.txtSinDay.Size = new System.Drawing.Size(23, 21);
            this.txtSinDay.TabIndex = 5;
            this.txtSinDay.TabStop = false;
            // 
            // dzLabel11
            // 
            this.dzLabel11.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel11.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel11.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel11.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel11.LabelToolTip = false;
            this.dzLabel11.Location = new System.Drawing.Point(204, 0);
            this.dzLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel11.Name = "dzLabel11";
            this.dzLabel11.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel11.Size = new System.Drawing.Size(16, 21);
            this.dzLabel11.Text = "일";
            this.dzLabel11.TextKey = "";
            // 
            // compGase
            // 
            this.compGase.Controls.Add(this.comGase);
            this.compGase.Controls.Add(this.dzLabel12);
            this.compGase.Location = new System.Drawing.Point(914, 8);
            this.compGase.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compGase.Name = "compGase";
            this.compGase.Size = new System.Drawing.Size(100, 22);
            this.compGase.TabIndex = 5;
            this.compGase.Visible = false;
            this.compGase.StartEdit += new Melralia.Framework.Windows.Interfaces.DzEditEventHandler(this.compGase_StartEdit);
            // 
            // comGase
            // 
            setting6.ItemKey = "1";
            setting6.ItemValue = "1. 일반과세";
            setting7.ItemKey = "2";
            setting7.ItemValue = "2. 간이과세";
            this.comGase.CollectionItems.AddRange(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.Setting[] {
            setting6,
            setting7});
            this.comGase.DisplayMember = "ItemValue";
            this.comGase.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comGase.GuideKey = null;
            this.comGase.IntegralHeight = false;
            this.comGase.Location = new System.Drawing.Point(3, 0);
            this.comGase.MaxDropDownItems = 2;
            this.comGase.MaxLength = 1;
            this.comGase.Name = "comGase";
            this.comGase.SetComboType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox.ComboTypes.TypeCombo;
            this.comGase.Size = new System.Drawing.Size(94, 21);
            this.comGase.ValueMember = "ItemKey";
            // 
            // dzLabel12
            // 
            this.dzLabel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(227)))), ((int)(((byte)(228)))));
            this.dzLabel12.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(227)))), ((int)(((byte)(228)))));
            this.dzLabel12.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel12.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzLabel12.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzLabel12.Font = new System.Drawing.Font("굴림", 9F);
            this.dzLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzLabel12.LabelToolTip = false;
            this.dzLabel12.Location = new System.Drawing.Point(100, 0);
            this.dzLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.dzLabel12.Name = "dzLabel12";
            this.dzLabel12.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzLabel12.Size = new System.Drawing.Size(0, 21);
            this.dzLabel12.TextKey = "";
            // 
            // compBtn
            // 
            this.compBtn.Controls.Add(this.btnEvent);
            this.compBtn.Location = new System.Drawing.Point(1018, 8);
            this.compBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compBtn.Name = "compBtn";
            this.compBtn.Size = new System.Drawing.Size(208, 22);
            this.compBtn.TabIndex = 6;
            // 
            // btnEvent
            // 
            this.btnEvent.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEvent.Location = new System.Drawing.Point(0, 0);
            this.btnEvent.Margin = new System.Windows.Forms.Padding(1);
            this.btnEvent.Name = "btnEvent";
            this.btnEvent.Size = new System.Drawing.Size(208, 22);
            this.btnEvent.TabIndex = 0;
            this.btnEvent.Text = "사건내용 별도기재";
            this.btnEvent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEvent.TextKey = "";
            this.btnEvent.UseVisualStyleBackColor = true;
            this.btnEvent.CheckedChanged += new System.EventHandler(this.btnEvent_CheckedChanged);
            this.btnEvent.MouseLeave += new System.EventHandler(this.btnEvent_MouseLeave);
            this.btnEvent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnEvent_MouseMove);
            // 
            // compFin
            // 
            this.compFin.Controls.Add(this.lblFinish);
            this.compFin.Controls.Add(this.compSort);
            this.compFin.Location = new System.Drawing.Point(7, 34);
            this.compFin.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compFin.Name = "compFin";
            this.compFin.Size = new System.Drawing.Size(169, 22);
            this.compFin.TabIndex = 7;
            // 
            // lblFinish
            // 
            this.lblFinish.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblFinish.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.lblFinish.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.lblFinish.Font = new System.Drawing.Font("굴림", 9F);
            this.lblFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblFinish.LabelToolTip = false;
            this.lblFinish.Location = new System.Drawing.Point(1, 0);
            this.lblFinish.Margin = new System.Windows.Forms.Padding(1);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.OutterLIneColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lblFinish.Size = new System.Drawing.Size(46, 21);
            this.lblFinish.TextKey = "";
            this.lblFinish.TextSpace = true;
            // 
            // compSort
            // 
            this.compSort.Controls.Add(this.lblSortText);
            this.compSort.Location = new System.Drawing.Point(51, 0);
            this.compSort.Name = "compSort";
            this.compSort.Size = new System.Drawing.Size(115, 21);
            this.compSort.TabIndex = 1;
            // 
            // lblSortText
            // 
            this.lblSortText.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSortText.dZBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSortText.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.lblSortText.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.lblSortText.Font = new System.Drawing.Font("굴림", 9F);
            this.lblSortText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSortText.LabelToolTip = false;
            this.lblSortText.Location = new System.Drawing.Point(1, 0);
            this.lblSortText.Margin = new System.Windows.Forms.Padding(1);
            this.lblSortText.Name = "lblSortText";
            this.lblSortText.OutterLIneColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lblSortText.Size = new System.Drawing.Size(113, 21);
            this.lblSortText.TextKey = "";
            this.lblSortText.TextSpace = true;
            // 
            // compBigo
            // 
            this.compBigo.Controls.Add(this.dzlblBigo);
            this.compBigo.Location = new System.Drawing.Point(180, 34);
            this.compBigo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.compBigo.Name = "compBigo";
            this.compBigo.Size = new System.Drawing.Size(231, 22);
            this.compBigo.TabIndex = 8;
            this.compBigo.Visible = false;
            // 
            // dzlblBigo
            // 
            this.dzlblBigo.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzlblBigo.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.dzlblBigo.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.dzlblBigo.Font = new System.Drawing.Font("굴림", 9F);
            this.dzlblBigo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dzlblBigo.LabelToolTip = false;
            this.dzlblBigo.Location = new System.Drawing.Point(3, 0);
            this.dzlblBigo.Name = "dzlblBigo";
            this.dzlblBigo.OutterLIneColor = System.Drawing.Color.Empty;
            this.dzlblBigo.Size = new System.Drawing.Size(225, 21);
            this.dzlblBigo.TextKey = "";
            // 
            // SydaZaVat_Header
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_Container);
            this.Name = "SydaZaVat_Header";
            this.Size = new System.Drawing.Size(1251, 97);
            this.Load += new System.EventHandler(this.DzVat_Header_Load);
            this.m_Container.ResumeLayout(false);
            this.compGubun.ResumeLayout(false);
            this.compGigan.ResumeLayout(false);
            this.compSingo_Gu.ResumeLayout(false);
            this.compChaSu.ResumeLayout(false);
            this.compSingo.ResumeLayout(false);
            this.compGase.ResumeLayout(false);
            this.compBtn.ResumeLayout(false);
            this.compFin.ResumeLayout(false);
            this.compSort.ResumeLayout(false);
            this.compBigo.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private SydaZaContainer m_Container;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel6;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comMonStart;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel5;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtStartYear;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel4;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel7;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comMonEnd;
        public SydaZaCompositeControl compGigan;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel8;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtEndYear;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblFinish;
        private SydaZaCompositeControl compGubun;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel1;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comGisu;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel2;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comYehak;
        private SydaZaCompositeControl compSingo;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblSinTitle;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtSinYear;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblSinYear;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comSinMon;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel11;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lbl;
        private SydaZaCompositeControl compBtn;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox btnEvent;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblSortText;
        private SydaZaCompositeControl compGase;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comGase;
        private SydaZaCompositeControl compSingo_Gu;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox comSingo_Gu;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel3;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel9;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel10;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzLabel12;
        private SydaZaCompositeControl compFin;
        private SydaZaCompositeControl compSort;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtSinDay;
        private SydaZaCompositeControl compBigo;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel dzlblBigo;
        private SydaZaCompositeControl compChaSu;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lbChaSu;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtChaSu;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton BtnChaSu;


    }
}
