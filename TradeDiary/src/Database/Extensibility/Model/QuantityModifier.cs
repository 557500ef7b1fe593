/*
 * Supplies the percentage a quantity is scaled by. QuantityModifier reads it from a virtual
 * account position link on every access, while OneQuantityModifier always reports 1. Create
 * chooses between them, returning the shared One instance when no link is given.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public class QuantityModifier : IQuantityModifier
    {
        public static IQuantityModifier One = new OneQuantityModifier();

        private readonly IVirtualAccount_X_Positions _virtualPosition;

        public QuantityModifier(IVirtualAccount_X_Positions virtualPosition)
        {
            this._virtualPosition = virtualPosition;
        }

        public decimal Percentage
        {
            get
            {
                return this._virtualPosition.Percentage;
            }
        }

        public static IQuantityModifier Create(IVirtualAccount_X_Positions virtualPosition)
        {
            // A null link would throw when Percentage is read, so the fixed value of 1 is used
            // instead.
            if (virtualPosition == null)
            {
                return One;
            }

            return new QuantityModifier(virtualPosition);
        }
    }

    public class OneQuantityModifier : IQuantityModifier
    {
        public static IQuantityModifier One = new OneQuantityModifier();

        public decimal Percentage
        {
            get
            {
                return 1M;
            }
        }
    }
}
