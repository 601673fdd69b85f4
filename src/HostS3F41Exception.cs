/*
 * A host exception that also writes the given ack code into the carrier action arguments.
 */
using Semi.Gem.Item;

namespace CIM
{
	public class HostS3F41Exception : HostException
	{
		public HostS3F41Exception(CarrierActionArgs args, string msg, byte ack)
			: base(msg)
		{
			args.ACK = ack;
		}
	}
}
