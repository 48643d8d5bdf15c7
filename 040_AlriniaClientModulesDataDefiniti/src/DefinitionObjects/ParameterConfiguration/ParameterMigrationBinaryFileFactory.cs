/*
 * Serializes parameter migrations into a binary file. All bytes are first collected in a
 * List<byte>: a UInt32 migration count, then one block per migration holding the executed
 * parameter's object id and its migration elements. Each element holds the id counts, the
 * operation type, an optional operand or value list, and the old and new parameter ids. Each
 * migration block and each element block is prefixed with its own UInt32 length, which is only
 * known once the block is built, so the prefix is inserted at position 0 afterwards. Numbers are
 * encoded with BitConverter in the machine's byte order, and no checksum is appended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.UserData.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    /// <summary>
    ///     Binärdatei für die Parametermigration.
    /// </summary>
    public class ParameterMigrationBinaryFileFactory
    {
        /// <summary>
        ///     Erstellt die Binärdatei (Migs.bin) der Parameterkonfigurationsassistenten.
        /// </summary>
        /// <param name="parameterMigrations">Migrationen</param>
        /// <param name="fileName">Dateiname</param>
        public void Write(ParameterMigrations parameterMigrations, string fileName)
        {
            if (parameterMigrations == null)
            {
                throw new ArgumentNullException(nameof(parameterMigrations));
            }

            using (var file = File.Create(fileName))
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var binaryWriter = new BinaryWriter(memoryStream))
                    {
                        var fileGesamt = new List<byte>();

                        // Anzahl der Migrationen
                        fileGesamt.AddRange(
                            BitConverter.GetBytes(Convert.ToUInt32(parameterMigrations.Migrations.Length)));

                        // Migrationen
                        foreach (var migration in parameterMigrations.Migrations)
                        {
                            var migDataSets = new List<byte>();

                            // aktuelle DoId
                            int actDoId;
                            string doType;
                            // Only the numeric id part of the split identifier is written; the
                            // type output is discarded here and in the id loops below.
                            DataObjectHelper.Split(migration.PrmIdMigrationExecuted, out doType, out actDoId);
                            // Convert.ToUInt32 throws OverflowException for a negative id.
                            migDataSets.AddRange(BitConverter.GetBytes(Convert.ToUInt32(actDoId)));

                            // erzeuge Migrationselement
                            migDataSets.AddRange(
                                BitConverter.GetBytes(Convert.ToUInt32(migration.MigrationElements.Length)));
                            foreach (var migrationElement in migration.MigrationElements)
                            {
                                var migrationElementDataset = new List<byte>();
                                migrationElementDataset.AddRange(
                                    BitConverter.GetBytes(Convert.ToUInt16(migrationElement.OldPrmIds.Length)));
                                migrationElementDataset.AddRange(
                                    BitConverter.GetBytes(Convert.ToUInt16(migrationElement.NewPrmIds.Length)));
                                // The operation type is stored as a UInt16 and decides which
                                // optional fields follow.
                                migrationElementDataset.AddRange(
                                    BitConverter.GetBytes(
                                        Convert.ToUInt16(migrationElement.OpType)));

                                // Only division, multiplication and offset carry an operand; its
                                // byte width follows the type of OpValue.
                                if (migrationElement.OpType == ParameterMigrationOpType.OPERAND_TYPE_DIV ||
                                    migrationElement.OpType == ParameterMigrationOpType.OPERAND_TYPE_MULT ||
                                    migrationElement.OpType == ParameterMigrationOpType.OPERAND_TYPE_OFFSET)
                                {
                                    migrationElementDataset.AddRange(BitConverter.GetBytes(migrationElement.OpValue));
                                }

                                // For a value list, the old items of all entries are written first
                                // and then the new items of all entries, so old and new form two
                                // separate runs after the entry count rather than alternating
                                // pairs.
                                if (migrationElement.OpType == ParameterMigrationOpType.OPERAND_TYPE_LIST)
                                {
                                    migrationElementDataset.AddRange(
                                        BitConverter.GetBytes(Convert.ToUInt32(migrationElement.ValueList.Length)));

                                    foreach (var valueListElement in migrationElement.ValueList)
                                    {
                                        foreach (var item in valueListElement.ValueListElementItemsOld)
                                        {
                                            migrationElementDataset.AddRange(BitConverter.GetBytes(item.Value));
                                        }
                                    }

                                    foreach (var valueListElement in migrationElement.ValueList)
                                    {
                                        foreach (var item in valueListElement.ValueListElementItemsNew)
                                        {
                                            migrationElementDataset.AddRange(BitConverter.GetBytes(item.Value));
                                        }
                                    }
                                }

                                // alte ParameterIds
                                foreach (var oldParameterId in migrationElement.OldPrmIds)
                                {
                                    DataObjectHelper.Split(oldParameterId, out doType, out actDoId);
                                    // Old and new ids are narrowed to UInt16, unlike the UInt32
                                    // migration id, so Convert.ToUInt16 throws OverflowException
                                    // for ids above 65535 or below zero.
                                    migrationElementDataset.AddRange(BitConverter.GetBytes(Convert.ToUInt16(actDoId)));
                                }

                                //neue Parameterids
                                foreach (var newParameterId in migrationElement.NewPrmIds)
                                {
                                    DataObjectHelper.Split(newParameterId, out doType, out actDoId);
                                    migrationElementDataset.AddRange(BitConverter.GetBytes(Convert.ToUInt16(actDoId)));
                                }


                                // The length prefix counts its own four bytes. For example, an
                                // element with one old id, one new id and no operand holds
                                // 2+2+2+2+2 = 10 bytes and gets the prefix 14.
                                migrationElementDataset.InsertRange(0,
                                    BitConverter.GetBytes(
                                        Convert.ToUInt32(migrationElementDataset.Count + 4)));
                                migDataSets.AddRange(migrationElementDataset);
                            }

                            // The migration block follows the same self-inclusive rule: with one
                            // such element it holds 4 (id) + 4 (count) + 14 = 22 bytes, so its
                            // prefix is 26.
                            migDataSets.InsertRange(0,
                                BitConverter.GetBytes(
                                    Convert.ToUInt32(migDataSets.Count + 4)));
                            fileGesamt.AddRange(migDataSets);
                        }

                        // The collected array is written as raw bytes with no length prefix from
                        // BinaryWriter, and the buffer is then copied to the file.
                        binaryWriter.Write(fileGesamt.ToArray());
                        file.Write(memoryStream.ToArray(), 0, (int) memoryStream.Length);
                    }
                }
            }
        }
    }
}
