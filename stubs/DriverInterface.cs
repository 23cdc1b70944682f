// Stand-in for the host's assembly DataIO.Viper.DriverInterface: only the members that AlgoFoundation uses.
using System;

namespace DataIO.Viper.DriverInterface.Driver
{
	/// <summary>The times a host reads from and writes to a driver.</summary>
	public interface IDriverPerformance
	{
		double EraseTime { get; set; }
		double BlankCheckTime { get; set; }
		double ProgrammingTime { get; set; }
		double VerifyTime { get; set; }
		double OverheadTime { get; set; }
	}

	/// <summary>Where a host may read and write a setting.</summary>
	[Flags]
	public enum ConfigurationAccess
	{
		ReadWriteDevice = 1,
		ReadWriteFile = 2
	}

	/// <summary>Marks a property as a setting of the host.</summary>
	public class ConfigurableAttribute : Attribute
	{
		public ConfigurableAttribute(ConfigurationAccess access)
		{
			Access = access;
		}

		public ConfigurationAccess Access { get; }
	}

	/// <summary>A device manufacturer: its name, three-letter code and id.</summary>
	public class DeviceManufacturer
	{
		public DeviceManufacturer(string name, string code, int id)
		{
			Name = name;
			Code = code;
			Id = id;
		}

		public string Name { get; }
		public string Code { get; }
		public int Id { get; }
	}
}
