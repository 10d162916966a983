/*
 * Demonstrates the runtime helpers end to end. It writes a formatted product into a new file,
 * reads it back and prints it, then deletes the file. It then logs the failure to open a missing
 * file and prints the log count and the first error number.
 */
namespace Eclr.Example
{
	public static class Program
	{
		public static unsafe void Main()
		{
			byte* line = stackalloc byte[64];
			byte* read = stackalloc byte[64];
			Eclr.File file = Eclr.File.GetFreeFileSlot();
			fixed (byte* name = "example.txt\0"u8, missing = "missing.txt\0"u8, format = "'6 * 7 = '0\n\0"u8)
			{
				file.Open(name, (ushort)Eclr.FileMode.Create);
				Eclr.Helper.ItoS(line, format, Eclr.Emu.mul(6, 7));
				uint length = 0;
				while (line[length] != 0)
				{
					++length;
				}
				file.Write(line, 0, length);
				file.Seek(0, (ushort)Eclr.FileSeekOrigin.Begin);
				// Reading at most 63 bytes leaves room for the terminator stored at the returned
				// count.
				read[file.Read(read, 0, 63)] = 0;
				Eclr.Helper.printf(read);
				file.Close();
				Eclr.File.Delete(name);

				file = Eclr.File.GetFreeFileSlot();
				if (!file.Open(missing, (ushort)Eclr.FileMode.Open))
				{
					// This logs error number 0x80000001, with the slot number as the module.
					Eclr.ErrorLog.SetError(0x8000, 1, file.TableEntry);
				}
			}

			Eclr.ErrorMessage message = new Eclr.ErrorMessage();
			Eclr.ErrorLog.GetError(0, ref message);
			System.Console.WriteLine("errors recorded: " + Eclr.ErrorLog.GetCurrentNumberOfErrors() + ", error number: 0x" + message.uErrorNumber.ToString("X8"));
		}
	}
}
