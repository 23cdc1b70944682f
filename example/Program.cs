/*
 * Uses reflection to print three things from the driver. First, each performance property of an
 * AlgoPerformance that carries a ConfigurableAttribute, with its value and access. Second, every
 * public static manufacturer property of ManufacturerList. Third, for each command-line argument,
 * the facility, name and description of the ErrorCodes member it names.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using DataIO.Viper.DriverInterface.Driver;
using ViperExceptions;

namespace AlgoFoundation.Example
{
	/// <summary>Does the host's part: reads the driver's settings, manufacturers and error codes.</summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			IDriverPerformance performance = new AlgoPerformance();
			foreach (var property in performance.GetType().GetProperties())
			{
				var setting = property.GetCustomAttribute<ConfigurableAttribute>();
				if (setting != null)
				{
					Console.WriteLine($"{property.Name} = {property.GetValue(performance)} ({setting.Access})");
				}
			}

			// Static properties are read with a null target, and the cast assumes each one returns
			// a DeviceManufacturer.
			foreach (var property in typeof(ManufacturerList).GetProperties(BindingFlags.Public | BindingFlags.Static))
			{
				var manufacturer = (DeviceManufacturer)property.GetValue(null);
				// The id prints in uppercase hex, so the entry the tests expect for Macronix
				// prints as "MCX 0x56 Macronix".
				Console.WriteLine($"{manufacturer.Code} 0x{manufacturer.Id:X} {manufacturer.Name}");
			}

			var facility = typeof(ErrorCodes).GetCustomAttribute<ErrorCodeDeclarationAttribute>().FacilityType;
			foreach (var arg in args)
			{
				// An argument that isn't an integer, or has no ErrorCodes member, gives a null
				// field and the "unknown" line. Otherwise the member's name finds its field, whose
				// Description is printed. For example, "3" prints "3: Algorithm BLANKCHECK_ERR:
				// Dut failed BlankCheck".
				var field = int.TryParse(arg, out var number) && Enum.IsDefined(typeof(ErrorCodes), number)
					? typeof(ErrorCodes).GetField(((ErrorCodes)number).ToString())
					: null;
				Console.WriteLine(field == null
					? $"{arg}: unknown error code"
					: $"{arg}: {facility} {field.Name}: {field.GetCustomAttribute<DescriptionAttribute>().Description}");
			}
		}
	}
}
