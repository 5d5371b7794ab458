/*
 * Base for login requests. Subclasses pass their message id to Packet and must point device at the
 * record's device block. Each setter then writes one device field straight into that native block,
 * and SetPayChannel stores the ChargeChannel as its int value.
 */
using System;

namespace MsgPacket
{
	/// <summary>
	/// 登录包: a login request with the block that describes the phone (Proto.Device) it comes from.
	/// </summary>
	public abstract class LoginPacket : Packet
	{
		/// <summary>
		/// Stays IntPtr.Zero until a subclass assigns it, and every Set call writes through it.
		/// </summary>
		protected IntPtr device;

		protected LoginPacket(Proto.Msg.Id id) : base(id)
		{
		}

		public void SetAppKey(string v) { Proto.Device.set_app_key(device, v); }
		public void SetIMEI(string v) { Proto.Device.set_imei(device, v); }
		public void SetOS(string v) { Proto.Device.set_os(device, v); }
		public void SetBrand(string v) { Proto.Device.set_brand(device, v); }
		public void SetProduct(string v) { Proto.Device.set_product(device, v); }
		public void SetCpu(string v) { Proto.Device.set_cpu(device, v); }
		public void SetResolution(string v) { Proto.Device.set_resolution(device, v); }
		public void SetMemory(string v) { Proto.Device.set_memory(device, v); }
		public void SetIMSI(string v) { Proto.Device.set_imsi(device, v); }
		public void SetCarrier(string v) { Proto.Device.set_carrier(device, v); }
		public void SetNetwork(string v) { Proto.Device.set_network(device, v); }
		public void SetAdId(string v) { Proto.Device.set_ad_id(device, v); }
		public void SetPayChannel(ChargeChannel v) { Proto.Device.set_pay_channel(device, (int)v); }
	}
}
