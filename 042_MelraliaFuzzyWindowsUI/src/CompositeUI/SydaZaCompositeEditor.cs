using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using Melralia.Fuzzy.Windows;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.UI.CompositeUI;


namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	///<summary>
	/// SydaZaCompositeEditor의 요약 설명입니다.
	///</summary>
    internal class SydaZaCompositeEditor : CollectionEditor
    {

        #region - SydaZaCompositeEditor : 생성자-
        ///<summary>
        /// SydaZaCompositeEditor 생성자입니다.
        ///</summary>
        public SydaZaCompositeEditor() : base(typeof(Control.ControlCollection))
        {
        }

        #endregion

        #region - CreateInstance : 생성 -
        ///<summary>
		/// CreateInstance 입니다.
		///</summary>
		///<returns>
        /// object
        ///</returns>
        protected override object CreateInstance(Type itemType)
        {
            // Delegates to the base collection editor unchanged, so each item type is created
            // through the designer host as the base class does.
            return base.CreateInstance(itemType);
        }
        #endregion

        #region - CreateCollectionForm : 생성 -
        ///<summary>
        /// CreateCollectionForm 입니다.
        ///</summary>
        ///<returns>
        /// CollectionForm
        ///</returns>
        protected override CollectionEditor.CollectionForm CreateCollectionForm()
        {
            // Kept as an override point; the standard collection form is used as it is.
            return base.CreateCollectionForm();
        }

        #endregion
     
        #region - CreateNewItemTypes : 생성 -
        ///<summary>
        /// CreateNewItemTypes 입니다.
        ///</summary>
        ///<returns>
        /// Type[]
        ///</returns>
        protected override Type[] CreateNewItemTypes()
        {
            // The array length must match the number of entries filled below; adding a control
            // type means raising the size and appending an index, or an unset slot is left null.
            Type[] originalTypes = new Type[9];
            originalTypes[0] = typeof(SydaZaLabel);
            originalTypes[1] = typeof(SydaZaTextEditor);
            originalTypes[2] = typeof(SydaZaButton);
            originalTypes[3] = typeof(SydaZaCheckBox);
            originalTypes[4] = typeof(SydaZaRadioButton);
            originalTypes[5] = typeof(SydaZaComboBox);
            originalTypes[6] = typeof(SydaZaNumericEditor);
            originalTypes[7] = typeof(SydaZaMaskedEditor);
            originalTypes[8] = typeof(SydaZaEditedText);

            // The order here is the order the types are offered when adding a new item, so
            // SydaZaLabel is listed first.
            return originalTypes;
        }
        #endregion

    }
    
}
