/*
 * Defines a class whose constructor only calls an empty InitializeComponent method.
 */
namespace CONTROL.SecurityIPLUS
{
    using System.ComponentModel;

    public class BusinessUserControl
    {
        private IContainer components;

        public BusinessUserControl()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
