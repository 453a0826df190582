/*
 * Runs an array of procedures against a new Excel workbook, treating matched LoopStart/LoopEnd
 * entries as a counted loop. Two hashtables keyed by loop name share state across the pass: one
 * holds each loop's values, the other its current index. Each iteration writes the current value
 * into the procedure's output range. A LoopEnd jumps back until every value has been written, then
 * clears that loop's state.
 */
using System;
using System.Collections.Generic;
using static FenbeVex.Enum;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;


namespace FenbeVex
{
    class ProcedureManager
    {
        public void Execute(Procedure[] procedures, object app)
        {
            try
            {
                System.Collections.Hashtable htStartName = new System.Collections.Hashtable();
                System.Collections.Hashtable htStartLocation = new System.Collections.Hashtable();

                Excel.Application xlApp = (Excel.Application)app;
                xlApp.Workbooks.Add(System.Reflection.Missing.Value);
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlApp.ActiveSheet;

                for (int i = 0; i < procedures.Length; i++)
                {
                    if (procedures[i].ProcedureType == ProcedureType.LoopStart)
                    {
                        // A name already present keeps its state, so revisiting the start during a
                        // jump-back does not reset the index.
                        if (!htStartName.Contains(procedures[i].ProcedureName))
                        {
                            // Each loop steps through these three values, so the loop body runs
                            // three times: "1", "2", "3".
                            object[] range = new object[] { "1", "2", "3" };

                            htStartName.Add(procedures[i].ProcedureName, range);
                            htStartLocation.Add(procedures[i].ProcedureName, 0);
                            xlSheet.get_Range(procedures[i].OutputRange, System.Reflection.Missing.Value).Value2 = range[0];
                        }
                    }
                    else if (procedures[i].ProcedureType == ProcedureType.LoopEnd)
                    {
                        Object[] range = (Object[])htStartName[procedures[i].LoopStartName];
                        int location = (int)htStartLocation[procedures[i].LoopStartName];

                        // With three values the index goes 0→1→2, after which the else branch ends
                        // the loop.
                        if (location < range.Length - 1)
                        {
                            location = location + 1;
                            xlSheet.get_Range(procedures[i].OutputRange, System.Reflection.Missing.Value).Value2 = range[location];
                            htStartLocation[procedures[i].LoopStartName] = location;
                            // The for statement's i++ then resumes at the entry after
                            // LoopStartPosition.
                            i = procedures[i].LoopStartPosition;
                        }
                        else
                        {
                            // Removing both entries lets a later pass over the same LoopStart
                            // begin again at "1".
                            htStartName.Remove(procedures[i].LoopStartName);
                            htStartLocation.Remove(procedures[i].LoopStartName);
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                // Any exception stops the whole run and is shown only as its message.
                MessageBox.Show(exp.Message.ToString());
            }

        }

    }
}
