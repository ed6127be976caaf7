// Stand-in for Unity's SystemInfo: the processor name this machine reports (Linux /proc/cpuinfo or PROCESSOR_IDENTIFIER).
using System;
using System.IO;

namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string processorType
		{
			get
			{
				try
				{
					foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
						if (line.StartsWith("model name", StringComparison.Ordinal))
							return line.Substring(line.IndexOf(':') + 1).Trim();
				}
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
				return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "";
			}
		}
	}
}
