using System;

using System.Windows.Forms;


/// <summary>
/// 데이터 로드 이벤트를 처리합니다.
/// </summary>
public delegate void DataLoadEventDelegate(object sender, System.EventArgs e);
