/*
 * Uses reflection to check the driver's contract. The five performance times must start at 0.1,
 * and each must be a setting for both device and file. Error numbers must map to the expected enum
 * names and Description texts under the Algorithm facility. ManufacturerList must expose eighteen
 * manufacturers with distinct codes and ids.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DataIO.Viper.DriverInterface.Driver;
using ViperExceptions;
using Xunit;

namespace AlgoFoundation.Tests
{
	public class JobTests
	{
		[Fact]
		public void PerformanceTimesStartAtATenthAndAreConfigurableOnDeviceAndFile()
		{
			IDriverPerformance performance = new AlgoPerformance();
			Assert.All(new[] { performance.EraseTime, performance.BlankCheckTime, performance.ProgrammingTime, performance.VerifyTime, performance.OverheadTime },
				time => Assert.Equal(0.100, time));
			var settings = performance.GetType().GetProperties()
				.Select(property => (property.Name, Setting: property.GetCustomAttribute<ConfigurableAttribute>()))
				.Where(found => found.Setting != null).ToList();
			// Comparing sorted name lists requires every interface property, and no other property
			// of AlgoPerformance, to carry ConfigurableAttribute, without relying on the order
			// reflection returns.
			Assert.Equal(typeof(IDriverPerformance).GetProperties().Select(property => property.Name).OrderBy(name => name), settings.Select(found => found.Name).OrderBy(name => name));
			// Access must equal the combined flags exactly, so a setting marked only for device or
			// only for file fails.
			Assert.All(settings, found => Assert.Equal(ConfigurationAccess.ReadWriteDevice | ConfigurationAccess.ReadWriteFile, found.Setting.Access));
		}

		[Fact]
		public void ErrorNumbersMapToTheirNamesAndDescriptions()
		{
			Assert.Equal(ViperException.Facilities.Algorithm, typeof(ErrorCodes).GetCustomAttribute<ErrorCodeDeclarationAttribute>().FacilityType);
			Assert.Equal(("BLANKCHECK_ERR", "Dut failed BlankCheck"), Describe(3));
			Assert.Equal(("ContinuityPinNotFound", "A defined pin in the driver was not found"), Describe(101));
		}

		[Fact]
		public void ManufacturerListGivesEighteenDistinctManufacturers()
		{
			var manufacturers = typeof(ManufacturerList).GetProperties(BindingFlags.Public | BindingFlags.Static)
				.Select(property => (DeviceManufacturer)property.GetValue(null)).ToList();
			Assert.Equal(18, manufacturers.Count);
			// Distinct counts equal to the total show that no two manufacturers share a code or an
			// id.
			Assert.Equal(18, manufacturers.Select(manufacturer => manufacturer.Code).Distinct().Count());
			Assert.Equal(18, manufacturers.Select(manufacturer => manufacturer.Id).Distinct().Count());
			var macronix = manufacturers.Single(manufacturer => manufacturer.Name == "Macronix");
			Assert.Equal(("MCX", 0x56), (macronix.Code, macronix.Id));
		}

		/// <summary>
		/// Casts the number to ErrorCodes and uses the member's name to find its field. An
		/// undefined number's name is just its digits, with no such field, so only defined numbers
		/// may be passed.
		/// </summary>
		private static (string, string) Describe(int number)
		{
			var name = ((ErrorCodes)number).ToString();
			return (name, typeof(ErrorCodes).GetField(name).GetCustomAttribute<DescriptionAttribute>().Description);
		}
	}
}
