/*
 * Tests a register map built from a text definition file. Groups, registers and bit fields are
 * listed as comma-separated names and read and written as unsigned, signed 32-bit, string and
 * field values. A line script can also drive them, and a whole group can be removed. Unknown
 * group, register, field or script command names raise ArgumentException with the bad word in the
 * message.
 */
using System;
using System.IO;
using Keysight.KtS5040xEx;
using Xunit;

namespace Tests
{
	public class RegisterTests
	{
		private static KtS5040xExResourceRegister Define()
		{
			string path = Path.GetTempFileName();
			// Each definition line is a group, a register, then name:offset:width fields; the #
			// line and the blank line add no group, so only core and dma result.
			File.WriteAllLines( path, new[] { "# group register fields", "core control enable:0:1 mode:4:4", "", "core status", "dma base" } );
			KtS5040xExResourceRegister register = new KtS5040xExResource( "card" ).Register;
			register.CreateRegisters( path );
			return register;
		}

		[Fact]
		public void RegistersAreDefinedListedReadAndWritten()
		{
			KtS5040xExResourceRegister register = Define();
			Assert.Equal( "core,dma", register.GetGroups() );
			Assert.Equal( "control,status", register.GetNames( "core" ) );
			Assert.Equal( "enable,mode", register.GetFields( "core", "control" ) );

			// The same 32 bits read back signed as -1, and below, -2 written signed reads back
			// unsigned as 0xFFFFFFFE.
			register.Write( "core", "status", 0xFFFFFFFF );
			Assert.Equal( -1, register.Read32( "core", "status" ) );
			register.Write32( "dma", "base", -2 );
			Assert.Equal( 0xFFFFFFFE, register.Read( "dma", "base" ) );
			// A decimal string goes in and the value comes back as a hex string.
			register.WriteAsString( "dma", "base", "4096" );
			Assert.Equal( "0x1000", register.ReadAsString( "dma", "base" ) );

			register.WriteField( "core", "control", "mode", 9 );
			register.WriteField32( "core", "control", "enable", 1 );
			Assert.Equal( 9, register.ReadField( "core", "control", "mode" ) );
			Assert.Equal( 1, register.ReadField32( "core", "control", "enable" ) );
			register.WriteFieldAsString( "core", "control", "mode", "0xC" );
			Assert.Equal( "0xC", register.ReadFieldAsString( "core", "control", "mode" ) );
			register.Refresh();
			// Mode 0xC at offset 4 gives 0xC0, plus enable at bit 0 gives 0xC1; the field writes
			// still show after Refresh.
			Assert.Equal( 0xC1, register.Read( "core", "control" ) );

			string script = Path.GetTempFileName();
			File.WriteAllLines( script, new[] { "write dma base 0x2A", "read dma base", "read core control" } );
			// Only the read lines add output, joined by newlines; the write line adds none.
			Assert.Equal( "0x2A" + Environment.NewLine + "0xC1", register.ExecuteScript( script ) );

			register.RemoveRegisterGroup( "dma" );
			Assert.Equal( "core", register.GetGroups() );
		}

		[Fact]
		public void FieldWritesKeepOtherBitsAndUnknownNamesThrow()
		{
			KtS5040xExResourceRegister register = Define();
			register.Write( "core", "control", 0x7FFF );
			register.WriteField( "core", "control", "mode", 0x35 );
			// Only the low four bits of 0x35, which are 5, land in bits 4 to 7: 0x7FFF clears to
			// 0x7F0F, then becomes 0x7F5F.
			Assert.Equal( 0x7F5F, register.Read( "core", "control" ) );

			Assert.Contains( "io", Assert.Throws<ArgumentException>( () => register.GetNames( "io" ) ).Message );
			Assert.Contains( "speed", Assert.Throws<ArgumentException>( () => register.Read( "core", "speed" ) ).Message );
			Assert.Contains( "rate", Assert.Throws<ArgumentException>( () => register.ReadField( "core", "control", "rate" ) ).Message );
			string script = Path.GetTempFileName();
			File.WriteAllLines( script, new[] { "erase core control" } );
			Assert.Contains( "erase", Assert.Throws<ArgumentException>( () => register.ExecuteScript( script ) ).Message );
		}
	}
}
