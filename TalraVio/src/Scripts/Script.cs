/*
 * Turns a recorded script into a readable log at a fixed path, written between start and end
 * marker lines. Convert takes the video standard from the third input line, skips the first four
 * lines, and passes each later line not starting with 'End' to ConvertLine. _previousScriptLine
 * chains the lines so each takes its timing, and any preceding modifier or key, from its
 * predecessor. Modifier and key lines are not written, and a Ctrl+R line stops conversion without
 * being written.
 */
using TalraVio.Remote;
using System;
using System.IO;

namespace TalraVio.Scripts
{
	class Script
	{
		private FileInfo _scriptFromServer;
		private ScriptLine _previousScriptLine;
		private string _firstLine = "<----------------->  ****START RECORDING****";
		private string _lastLine = "<----------------->  **** END RECORDING ****";
		private string _standard = "";

		public Script(string filePath)
		{
			_scriptFromServer = new FileInfo(filePath);
		}

		public string Convert()
		{
			
			FileInfo outputFile = new FileInfo(@"C:\TORBETORLogs\ServerTest\tester\scriptConverted.log");

            uint index = 0;

			// OpenWrite does not truncate, so the file is emptied first to drop leftover text from
			// a longer earlier run.
			File.WriteAllText(outputFile.FullName, "");

			using (StreamReader reader = new StreamReader(_scriptFromServer.OpenRead()))
			{
				using (StreamWriter writer = new StreamWriter(outputFile.OpenWrite()))
				{
					writer.WriteLine(_firstLine);
					string line = reader.ReadLine();

					while(line != null)
					{ 

						if (index == 2)
						{
							// The third token of this line is the standard; ScriptLine uses 60 per
							// second for "NTSC" and 50 for anything else.
							_standard = line.Split(' ')[2];
						}

						if (index > 3 && !line.StartsWith("End")) //index > 3 - Don't read the first lines of the Script.scp
						{
							ScriptLine scriptLine = ConvertLine(line); //Format time and split identifier and value

							if (scriptLine.RecordingStopped)
							{
								break;
							}

							if (!scriptLine.IsModifier && !scriptLine.IsKey)
							{
								writer.WriteLine(scriptLine.ToString());
							}

							_previousScriptLine = scriptLine;
						}

						line = reader.ReadLine();
						index++;
					}

					writer.WriteLine(_lastLine);
				}
					
			}

			return outputFile.FullName;
		}

		private ScriptLine ConvertLine(string line)
		{
			
			string[] split = line.Split(' ');
			// Both tokens lose their first and last characters, so '[120]' gives interrupt 120,
			// and '[C82]' gives identifier C and value 82.
			uint irqNumber = uint.Parse(split[0].Substring(1, split[0].Length - 2));
			string combination = split[1].Substring(1, split[1].Length - 2);
			string identifier = combination.Substring(0, 1);
			string value = combination.Substring(1);
			ScriptLine scriptLine = new ScriptLine(irqNumber, identifier, value, _standard);

			if (_previousScriptLine != null)
			{
				scriptLine.ConvertTimeSpan(_previousScriptLine);

				if(_previousScriptLine.IsModifier || _previousScriptLine.IsKey)
				{
					scriptLine.UpdateLineWithModifier(_previousScriptLine);
				}
			}
			else
			{
				// The first converted line has no predecessor to measure from, so it gets a fixed
				// one-second gap.
				scriptLine.TimeSpan = TimeSpan.FromMilliseconds(1000);
			}

			return scriptLine;
		}
	}
}
