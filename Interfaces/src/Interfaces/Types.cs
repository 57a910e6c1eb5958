using System;

namespace Interfaces
{
    /// <summary>
    /// Values are counted up from zero, so adding one in the middle shifts all that follow.
    /// </summary>
    public enum PluginType
    {
        /// <summary>
        /// An export plugin
        /// </summary>
        ExportData =0,
        /// <summary>
        /// A screen saver
        /// </summary>
        ScreenSaver,
        /// <summary>
        /// Another payment method, e.g. PayPal, Floz Payments, Integrate eWAY, Skrill etc
        /// </summary>
        PaymentControl,
        /// <summary>
        /// An image display plugin.
        /// </summary>
        ImageInterface,
        /// <summary>
        /// Makes modifications to a PRT file before is printed
        /// </summary>
        PrintPrepare,
        /// <summary>
        /// Displays a delivery note at the client running an auction - requires ClientPay service
        /// </summary>
        CustomerReceipt,
        /// <summary>
        /// Type not known
        /// </summary>
        Unknown,
        // Other names the callers use for the kinds above
        unknown = Unknown,
        Export = ExportData,
        SsScreenSaver = ScreenSaver,
        Payment = PaymentControl,
        Print = CustomerReceipt,
        CategorySorter = ImageInterface,
        Image = ImageInterface
    }

    /// <summary>
    /// Only classes take this attribute; it carries the plugin kind as a single value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ZALVATIAPluginAttribute : Attribute
    {
        private PluginType _Type;

        /// <summary>
        /// The kind is fixed at construction and is read only afterwards.
        /// </summary>
        public ZALVATIAPluginAttribute(PluginType T)
        {
            _Type = T;
        }

        public PluginType Type
        {
            get
            {
                return _Type;
            }
        }
    }
}
