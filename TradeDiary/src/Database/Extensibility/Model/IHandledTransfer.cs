/*
 * Record of a handled transfer: its read-only transfer ID, its In or Out direction and its
 * account.
 */
using TradeDiary.Database.Extensibility.Enums;

namespace TradeDiary.Database.Extensibility.Model
{
	public interface IHandledTransfer : IEntityBase
	{
		long AccountID { get; set; }

		TransferDirection Dir { get; set; }

		string TransferID { get; }
	}
}
