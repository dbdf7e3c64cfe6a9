/*
 * Maps a calendar button's type and state to what is drawn: its image, its text color and its
 * size. UpdateImage asks GetButtonImage for the four images of the button type and picks one by
 * state. UpdateTextColor depends only on the state, and UpdateButtonSize only on the type. All
 * members are static and keep no state between calls.
 */
using System.Drawing;
using Melralia.Fuzzy.Windows.Drawing;

using Melralia.Fuzzy.Windows.UI.UIElements;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 버튼 정보를 업데이트 한다.
    /// 이미지 정보(이미지, 폰트 등)
    /// </summary>
    internal class SydaZaCalendarTypeButtonPaintUpdater
	{
		public SydaZaCalendarTypeButtonPaintUpdater()
		{
		}

        #region 버튼 이미지 업데이트
        /// <summary>
        /// 버튼 이미지를 업데이트 합니다.
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static Image UpdateImage( ISydaZaCalendarButton owner )
		{
			// The state value is a 1-based index into the four images: value 1 gives the _nomal
			// image and value 3 gives index 2, the _pushed image. A value outside 1 to 4 falls
			// outside the array. A type without a case in GetButtonImage makes it null, so
			// indexing it throws.
			return GetButtonImage( owner.ButtonType )[ (int)owner.ButtonState - 1 ];
		}
		#endregion	// 버튼 이미지 업데이트

		#region 버튼 텍스트 폰트 색상 업데이트
		/// <summary>
		/// 버튼 텍스트 폰트 색상을 업데이트 합니다.
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		public static Color UpdateTextColor(ISydaZaCalendarButton owner)
		{
			Color	c = Color.Empty;
			// Only two states get their own color. Every other state, including the normal and
			// mouse-over ones, draws black text.
			switch(owner.ButtonState)
			{
				case SydaZaCalendarEnums.ButtonState.MouseDown :
				{
					// Pressed buttons get white text (255, 255, 255).
					c = Color.FromArgb(255, 255, 255);
					break;
				}
				case SydaZaCalendarEnums.ButtonState.Disable :
				{
					// Disabled buttons get mid-gray text (144, 144, 144).
					c = Color.FromArgb(144, 144, 144);
					break;
				}
				default :
				{
					c = Color.FromArgb(0, 0, 0);
					break;
				}
			}
			return c;
		}
		#endregion	// 버튼 텍스트 폰트 색상 업데이트

		#region 버튼 사이즈 업데이트
		/// <summary>
		/// 버튼 사이즈를 업데이트 합니다.
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		public static Size UpdateButtonSize(ISydaZaCalendarButton owner)
		{
			Size	r;
			r = new Size();

			// The first four types are all 23 pixels high and differ only in width (54, 58, 64 and
			// 31). A type with no case keeps the empty Size of 0 by 0.
			switch(owner.ButtonType)
			{
				case SydaZaCalendarEnums.ButtonType.Type_a :
				{
					r = new Size(54, 23);
					break;
				}
				case SydaZaCalendarEnums.ButtonType.Type_a0 :
				{
					r = new Size(58, 23);
					break;
				}
				case SydaZaCalendarEnums.ButtonType.Type_b :
				{
					r = new Size(64, 23);
					break;
				}
				case SydaZaCalendarEnums.ButtonType.Type_c :
				{
					r = new Size(31, 23);
					break;
				}
				case SydaZaCalendarEnums.ButtonType.CloseBtn :
				{
					// The close button is the only square size, 20 by 20.
					r = new Size(20, 20);
					break;
				}
			}
			return r;
		}
		#endregion	// 버튼 사이즈 업데이트

        #region 버튼 이미지
        /// <summary>
        /// 버튼 이미지를 가져온다.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static Image[] GetButtonImage(SydaZaCalendarEnums.ButtonType type)
		{			
			// Each call loads a fresh array from MelraliaGraphics; nothing is cached here.
			Image[] imgs = null;

			if(imgs != null) imgs = null;

			// Each case lists its images in the same order: _nomal, _mouseover, _pushed, _ensable.
			// UpdateImage's state index depends on this order, so a new case must follow it.
			switch(type)
			{
				case SydaZaCalendarEnums.ButtonType.Type_a :
				{
					imgs = new Image[]
							{
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a_nomal),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a_mouseover),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a_pushed),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a_ensable)
							};
					break;
				}
				case SydaZaCalendarEnums.ButtonType.Type_a0 :
				{
					imgs = new Image[]
							{
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a0_nomal),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a0_mouseover),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a0_pushed),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_a0_ensable)
							};
					break;
				}
				case SydaZaCalendarEnums.ButtonType.Type_b :
				{
					imgs = new Image[]
							{
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_b_nomal),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_b_mouseover),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_b_pushed),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_b_ensable)
							};
					break;
				}
				case SydaZaCalendarEnums.ButtonType.Type_c :
				{
					imgs = new Image[]
							{
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_c_nomal),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_c_mouseover),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_c_pushed),
								MelraliaGraphics.GetImage(ImageEnum.WzDateButton_Nomal_c_ensable)
							};
					break;
				}
				case SydaZaCalendarEnums.ButtonType.CloseBtn :
				{
					imgs = new Image[]
						{
							MelraliaGraphics.GetImage(ImageEnum.CloseBtn_nomal),
							MelraliaGraphics.GetImage(ImageEnum.CloseBtn_mouseover),
							MelraliaGraphics.GetImage(ImageEnum.CloseBtn_pushed),
							MelraliaGraphics.GetImage(ImageEnum.CloseBtn_ensable)
						};
					break;
				}
			}
			// Null when the type matches no case.
			return imgs;
		}
		#endregion
	}
}
