using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace Melralia.SPlus.Dev3.Business.Dialog
{
	/// <summary>
	/// 옵션 항목을 등록 할 수 있는 옵션창을 띄워주는 클래스입니다.
	/// 옵션 창에서 확인한 값은 Config에 저장하도록 하며,
	/// 기본값으로 제공되는 TitleText가 있습니다.
	/// </summary>
	public class Options
	{
		#region TitleText 열거형
		/// <summary>
		/// 옵션 창의 기본 타이틀 텍스트입니다.
		/// </summary>
		public enum TitleText
		{
			/// <summary>
			/// 집계 옵션으로 표시
			/// </summary>
			Aggregation = 100,
		}
		#endregion

		#region 전역 변수
		private readonly string CFG_FMT = "DEV3_OPT_{0}";

		private SydaZaFormConfiguration _config = null;
		private Dictionary<string, OptionItem> _items = null;

		private string _TitleText = string.Empty;
		#endregion

		#region 생성자
		/// <summary>
		/// 타이틀 텍스트를 지정하는 경우입니다.
		/// </summary>
		/// <param name="titleText">Options.TitleText에서 정의된 텍스트가 표시됩니다.</param>
		public Options(TitleText titleText) : this(GetTitleOption(titleText), null)
		{
		}

		/// <summary>
		/// 타이틀 텍스트와 설정을 지정하는 경우입니다.
		/// </summary>
		/// <param name="titleText">Options.TitleText에서 정의된 텍스트가 표시됩니다.</param>
		/// <param name="config">SydaZaFormConfiguration 개체</param>
		public Options(TitleText titleText, SydaZaFormConfiguration config) : this(GetTitleOption(titleText), config)
		{
		}

		/// <summary>
		/// 타이틀 텍스트를 임의로 입력하는 경우입니다.
		/// </summary>
		/// <param name="titleText">옵션 창의 Title로 사용됩니다.</param>
		public Options(string titleText) : this(titleText, null)
		{
		}

		/// <summary>
		/// 타이틀 텍스트와 설정을 임의로 구성하는 경우입니다.
		/// </summary>
		/// <param name="titleText">옵션 창의 Title로 사용됩니다.</param>
		/// <param name="config">SydaZaFormConfiguration 개체</param>
		public Options(string titleText, SydaZaFormConfiguration config)
		{
			_TitleText = titleText;
			_config = config;
		}
		#endregion

		#region 프로퍼티
		public static string GetTitleOption(TitleText titleText)
		{
			// Only Aggregation has a text. Any other value yields null.
			if (titleText == TitleText.Aggregation)
				return "집계 옵션";
			else
				return null;
		}

		/// <summary>
		/// Fuzzy.Windows.UI.Configure.SydaZaFormConfiguration 설정 파일입니다.
		/// </summary>
		public SydaZaFormConfiguration Config
		{
			get { return _config; }
			set { _config = value; }
		}
		#endregion

		#region Add
		/// <summary>
		/// 사용자 임의의 Checkbox옵션을 추가하는 경우 사용합니다.
		/// </summary>
		/// <param name="text">키와 텍스트를 실질적으로 같은 값을 사용합니다.</param>
		public void Add(string text)
		{
			try
			{
				Add(text, OptionItem.Create(text));
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 처리 방식이 다른 Checkbox옵션을 추가할 수 있습니다.
		/// </summary>
		///<param name="key">옵션의 키값입니다. 그러나 키와 텍스트를 실질적으로 같은 값을 사용합니다.</param>
		/// <param name="item">새로운 Checkbox옵션</param>
		public void Add(string key, OptionItem item)
		{
			try
			{
				if (_items == null)
					_items = new Dictionary<string, OptionItem>();

				// A repeated key throws here before any config is read, so the first registration
				// stays untouched.
				if (_items.ContainsKey(key))
					throw new System.Exception("Melralia.SPlus.Dev3.Business.Dialog.Option : 중복된 키 값이 추가되었습니다.");

				// Stored state is applied before the item is registered, so a saved value
				// overrides the item's initial Checked. With no Config, or when loading fails, the
				// item keeps its own values.
				LoadConfigData(key, item);
				_items.Add(key, item);
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region 옵션창
		/// <summary>
		/// 옵션창입니다.
		/// </summary>
		/// <returns></returns>
		public DialogResult ShowOptionDialog()
		{
			// -1 is passed through unchanged as the width.
			return ShowOptionDialog(-1);
		}

		/// <summary>
		/// 옵션창이며, 옵션창 넓이를 임의로 조정합니다.
		/// </summary>
		/// <param name="width">옵션 창의 넓이입니다.</param>
		/// <returns></returns>
		public DialogResult ShowOptionDialog(int width)
		{
			try
			{
				// 표시 가능한 항목
				Dictionary<string, OptionItem> visibleOptions = GetVisibleOptions(_items);

				// When no option is visible, the dialog is not shown, nothing is saved and Cancel
				// is returned. If nothing was ever added, _items is null, enumerating it throws,
				// and the catch below returns Retry.
				if (visibleOptions.Count < 1)
				{
					SydaZaMessageBox.Show("옵션 창을 띄울 항목이 없습니다.", "안내", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
					return DialogResult.Cancel;
				}

				//옵션창 생성
				OptionDialog dialog = new OptionDialog(visibleOptions, width);

				// A null title, as returned for an unmapped TitleText, leaves the dialog's own
				// title as it is.
				if (_TitleText != null)
					dialog.Title = _TitleText;

				// 창 띄움
				DialogResult result = dialog.ShowDialog();

				// OK버튼일 때에는 Config에 저장
				if (result == DialogResult.OK)
					SaveConfigData(dialog.UserData);

				return result;
			}
			catch (System.Exception)
			{
				// Any failure while building, showing or saving is reported as Retry instead of
				// being thrown.
				return DialogResult.Retry;
			}
		}

		/// <summary>
		/// 보여지는 항목만 가지고 있는 새로운 Dictionary를 만듭니다.
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		Dictionary<string, OptionItem> GetVisibleOptions(Dictionary<string, OptionItem> source)
		{
			Dictionary<string, OptionItem> result = new Dictionary<string, OptionItem>();

			foreach (KeyValuePair<string, OptionItem> pair in source)
			{
				if (!pair.Value.Visible)
					continue;

				result.Add(pair.Key, pair.Value);
			}

			return result;
		}
		#endregion

		#region 옵션 관련 제어
		/// <summary>
		/// 해당 키의 Enabled 값을 설정합니다.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="enabled"></param>
		public void SetEnabled(string key, bool enabled)
		{
			// An unknown key is ignored without notice.
			if (IsValidKey(key))
			{
				_items[key].Enabled = enabled;
			}
		}

		/// <summary>
		/// 해당 키의 Visible 값을 설정합니다.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="visible"></param>
		public void SetVisible(string key, bool visible)
		{
			if (IsValidKey(key))
			{
				_items[key].Visible = visible;
			}
		}

		/// <summary>
		/// 해당하는 키의 결과값을 불러 옵니다.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool GetCheck(string key)
		{
			// An unknown key, or a call before any Add, reads as unchecked instead of failing.
			if (IsValidKey(key))
				return _items[key].Checked;
			else
				return false;
		}

		/// <summary>
		/// 해당하는 키의 체크를 설정합니다.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="isCheck"></param>
		public void SetCheck(string key, bool isCheck)
		{
			if (IsValidKey(key))
			{
				_items[key].Checked = isCheck;
			}
		}

		/// <summary>
		/// 해당하는 키의 서브키의 결과값을 불러 옵니다.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="subIndex"></param>
		/// <returns></returns>
		public bool GetSubCheck(string key, int subIndex)
		{
			// An unknown key gives null here, which throws. An index outside the sub-values throws
			// ArgumentOutOfRangeException.
			return GetSubCheck(key)[subIndex];
		}

		/// <summary>
		/// 해당하는 키의 서브 키 결과 값들을 불러 옵니다.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public List<bool> GetSubCheck(string key)
		{
			if (IsValidKey(key))
				return _items[key].SubDataValue;
			else
				return null;
		}

		/// <summary>
		/// 메인 키의 서브키중 선택된 라디오버튼을 반환합니다.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public int GetSubRadio(string key)
		{
			if (IsValidKey(key))
				return _items[key].SubDataRadio;
			else
				return 0;
		}

		/// <summary>
		/// 옵션항목 Dictionary
		/// </summary>
		public Dictionary<string, OptionItem> OptionCollection
		{
			// This is the live dictionary, not a copy, and it stays null until the first Add.
			get { return _items; }
		}
		#endregion

		#region Config관련 메서드
		/// <summary>
		/// 유저 설정 DataValue를 불러옵니다.
		/// </summary>
		void LoadConfigData()
		{
			foreach (KeyValuePair<string, OptionItem> pair in _items)
				LoadConfigData(pair.Key, pair.Value);
		}

		/// <summary>
		/// 유저 설정 DataValue를 불러옵니다.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="item"></param>
		void LoadConfigData(string key, OptionItem item)
		{
			try
			{
				// Without a Config nothing is loaded. A Config assigned later does not reload
				// items that were already added.
				if (this.Config != null)
				{
					string configName = GetConfigName(key);

					if (this.Config.IsContainFormItem(configName))
					{
						DzFormItem formItem = this.Config.GetFormItem(configName);
						// Any value other than "1", such as "0" or empty, loads as unchecked.
						item.Checked = formItem.Data1 == "1";

						if (item.Subtype != OptionItem.SubType.None && item.HasSubKeys)
						{
							LoadSubData(formItem.Data2, item);
						}
					}
				}
			}
			catch (System.Exception)
			{ }
		}

		/// <summary>
		/// 저장된 서브키 값("1;0;1;" 형식)을 항목에 적용합니다.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="item"></param>
		private void LoadSubData(string data, OptionItem item)
		{
			string[] subData = data.Split(';');
			for (int i = 0; i < subData.Length && i < item.SubDataValue.Count; i++)
				item.SubDataValue[i] = subData[i] == "1";
		}

		/// <summary>
		/// 유저 설정 DataValue를 저장합니다.
		/// </summary>
		/// <param name="userData"></param>
		void SaveConfigData(Dictionary<string, OptionItem> userData)
		{
			foreach (KeyValuePair<string, OptionItem> pair in userData)
			{
				// Only keys already registered take the dialog's items. Every registered item is
				// then saved, hidden ones included.
				if (_items.ContainsKey(pair.Key))
					_items[pair.Key] = pair.Value;
			}

			// Each item saves on its own and calls Config.Write, so n items mean n writes.
			foreach (KeyValuePair<string, OptionItem> pair in _items)
				SaveConfigData(pair.Key, pair.Value);
		}

		/// <summary>
		/// 유저 설정 DataValue를 저장합니다.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="item"></param>
		void SaveConfigData(string key, OptionItem item)
		{
			try
			{
				if (this.Config != null)
				{
					string configName = GetConfigName(key);

					DzFormItem formItem = this.Config.GetFormItem(configName);
					formItem.Data1 = item.Checked ? "1" : "0";

					if (item.Subtype != OptionItem.SubType.None && item.HasSubKeys)
					{
						System.Text.StringBuilder data = new System.Text.StringBuilder();
						foreach (bool bdata in item.SubDataValue)
						{
							int idata = bdata ? 1 : 0;
							// Sub-values are written as "1"/"0", each followed by ';'. For
							// example, [true, false, true] becomes "1;0;1;".
							data.AppendFormat("{0};", idata);
						}

						formItem.Data2 = data.ToString();
					}

					this.Config.Write();
				}
			}
			catch (System.Exception)
			{ }
		}
		#endregion

		#region 내부에서 사용하는 메서드들
		/// <summary>
		/// Config에서 정보를 저장하거나 불러 오는 경우 사용되는 값입니다.
		/// </summary>
		/// <param name="key"></param>
		/// <returns>DEV3_OPT_를 포함한 CFG에서 사용하는 키를 반환합니다.</returns>
		string GetConfigName(string key)
		{
			// Spaces are stripped before formatting, so key "Show Total" maps to
			// "DEV3_OPT_ShowTotal", and keys that differ only by spaces share one config entry.
			return string.Format(CFG_FMT, key.Replace(" ", string.Empty));
		}

		/// <summary>
		/// 키 체크
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		bool IsValidKey(string key)
		{
			return (_items != null && _items.ContainsKey(key));
		}
		#endregion
	}
}
