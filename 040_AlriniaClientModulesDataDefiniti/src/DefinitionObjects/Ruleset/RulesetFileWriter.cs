/*
 * Writes a RulesetFile as binary: version, rule count, offset table, then each rule's eight uints
 * followed by its link pairs, with a CRC16 of all preceding bytes appended. The image is assembled
 * in memory and copied to the file at the end. A readable log of the same values goes through
 * DataObjectsCreator.FileLogger. The log is opened before writing starts and closed before the
 * checksum is computed.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public class RulesetFileWriter : IRulesetFileWriter
    {
        private readonly string _filename;

        public RulesetFileWriter(string filename)
        {
            _filename = filename;
        }

        public void Write(RulesetFile rf)
        {
            // A null file or a missing offset table returns before either the output file or the
            // log is opened.
            if (rf == null || rf.OffsetTable == null)
            {
                return;
            }

            FileStream rsFile = new FileStream(_filename, FileMode.Create);
            MemoryStream dataStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(dataStream);

            DataObjectsCreator.FileLogger.CreateFile(_filename);

            writer.Write(rf.Version);
            DataObjectsCreator.FileLogger.WriteToFile("Version: " + rf.Version);

            writer.Write(rf.RulesCount);
            DataObjectsCreator.FileLogger.WriteToFile("Number of rules: " + rf.RulesCount);

            foreach (uint offset in rf.OffsetTable)
            {
                writer.Write(offset);
                // Offsets are logged in hexadecimal, while every other value is logged in decimal.
                DataObjectsCreator.FileLogger.WriteToFile(string.Format("Offset: {0:x}", offset));
            }

            foreach (Rule rule in rf.Rules)
            {
                #region Write Logfile

                DataObjectsCreator.FileLogger.WriteToFile("Rule: " + rule.Id + " OpType: " + rule.OperandType +
                                                          " OpId: " + rule.OperandId + " Op: " + rule.Operator +
                                                          " ValType: " + rule.ValueType + " Value: " + rule.Value +
                                                          " NodeType: " + rule.NodeType + " LinkCount: " +
                                                          rule.LinkCount);

                #endregion

                // Field order and count must match Rule.GetSize, because the offset table was
                // computed from it: eight uints, then two per link.
                writer.Write(rule.Id);
                writer.Write(rule.OperandType);
                writer.Write(rule.OperandId);
                writer.Write(rule.Operator);
                writer.Write(rule.ValueType);
                writer.Write(rule.Value);
                writer.Write(rule.NodeType);
                // The count is written even when it is zero so a reader knows how many pairs
                // follow. A zero count skips the loop below, which also avoids enumerating a null
                // RuleLinks.
                writer.Write(rule.LinkCount);

                if (rule.LinkCount == 0)
                {
                    continue;
                }

                foreach (RuleLinkElement link in rule.RuleLinks)
                {
                    #region Write Logfile

                    DataObjectsCreator.FileLogger.WriteToFile("SubRule: " + link.RuleId + " Neg: " + link.Negation);

                    #endregion

                    writer.Write(link.Negation);
                    writer.Write(link.RuleId);
                }

                #region Write Logfile

                DataObjectsCreator.FileLogger.WriteToFile(
                    "--------------------------------------------------------------------------");

                #endregion
            }

            DataObjectsCreator.FileLogger.CloseFile();

            // The checksum covers version, count, offsets and rules, but not itself.
            ushort checksum = CRC16.ComputeChecksum(dataStream.ToArray());
            writer.Write(checksum);

            rsFile.Write(dataStream.ToArray(), 0, (int) dataStream.Length);
            writer.Close();
            rsFile.Close();
            dataStream.Close();
        }
    }
}
