namespace VALVONEX
{
    partial class ISDPForm
    {
        private void InitializeComponent()
        {
        }
    }
}
