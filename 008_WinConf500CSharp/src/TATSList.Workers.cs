using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// The worker threads of the table choice window: they reach the window only through Invoke.
    /// </summary>
    public partial class TATSList
    {
        /// <summary>
        /// "Чтение АТС": a new image with the status, the structure and the chosen tables of the
        /// PBX the options name; it becomes current and joins the list.
        /// </summary>
        public void CreateATSImageATS(object param)
        {
            C_Params p = (C_Params)param;
            TATSData image = new TATSData(TypeImage.ats);
            try
            {
                image.Initialize(hiLevelIO, p.comment + " ( " + DateTime.Now + " )", options);
                image.InitializeComm(options);
                image.status.ReadATS();
                Progress(p, 1);
                image.atsStructure.ReadATS();
                Progress(p, 2);
                ExchangeTables(p, image.Tables(p.tableChoice), ATSRW.Read);
                currentATSData = image;
                listOfATSImage.Add(image);
                RefreshMainForm(p);
            }
            catch (ThreadAbortException)
            {
                // Stopped by the user: no image is added.
            }
            catch (Exception ex)
            {
                ShowError(p, "Ошибка чтения АТС: " + ex.Message);
            }
            finally
            {
                Finish(p, image.hiLevelIO);
            }
        }

        /// <summary>
        /// "Запись данных в АТС": the tables of the current image whose boxes are ticked, each with
        /// the entries marked for writing; a ticked table with no marks (its box is not wired to
        /// the marks) is written whole. Tables without data are skipped.
        /// </summary>
        public void WriteToATS(object param)
        {
            C_Params p = (C_Params)param;
            TATSData image = currentATSData;
            try
            {
                if (image == null)
                    throw new ApplicationException("ничего не загружено.");
                image.InitializeComm(options);
                List<TAbstractATSTable> tables = new List<TAbstractATSTable>();
                foreach (TAbstractATSTable t in image.Tables(p.tableChoice))
                    if (t.IsUserDataPresent())
                    {
                        if (!t.GetGlobalFlag())
                            t.SetAllChanges(true, false);
                        tables.Add(t);
                    }
                ExchangeTables(p, tables, ATSRW.Write);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                ShowError(p, "Ошибка записи в АТС: " + ex.Message);
            }
            finally
            {
                Finish(p, image == null ? null : image.hiLevelIO);
            }
        }

        /// <summary>
        /// "Чтение удаленной АТС": the chosen tables through the database, after ReadStat has
        /// read the status and the structure.
        /// </summary>
        public void ReadDB(object param)
        {
            C_Params p = (C_Params)param;
            try
            {
                ReadDBTables(p.tableChoice, p.comment + " ( " + DateTime.Now + " )", delegate(int n) { Progress(p, n); });
                RefreshMainForm(p);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                ShowError(p, "Ошибка чтения удаленной АТС: " + ex.Message);
            }
            finally
            {
                Finish(p, null);
            }
        }

        /// <summary>
        /// Reads or writes the tables, moving the progress bar from its start to its maximum.
        /// </summary>
        void ExchangeTables(C_Params p, List<TAbstractATSTable> tables, ATSRW rw)
        {
            int start = rw == ATSRW.Read ? 2 : 0;
            int max = p.tableChoice.GetTableQuantity(rw);
            for (int i = 0; i < tables.Count; i++)
            {
                if (rw == ATSRW.Read)
                    tables[i].ReadATS();
                else
                    tables[i].WriteATS();
                Progress(p, start + (max - start) * (i + 1) / tables.Count);
            }
        }

        static void Progress(C_Params p, int value)
        {
            p.form.Invoke(new TTableChoiceForm.TableChoiceFormProgressDelegate(p.form.ShowProgress), value);
        }

        /// <summary>
        /// The main window shows the new current image.
        /// </summary>
        static void RefreshMainForm(C_Params p)
        {
            p.form.Invoke(new MethodInvoker(delegate
            {
                if (p.form.mainForm != null)
                {
                    p.form.mainForm.RefreshStatusInfo();
                    p.form.mainForm.RefreshImageListOnMainForm();
                }
            }));
        }

        static void ShowError(C_Params p, string message)
        {
            p.form.Invoke(new MethodInvoker(delegate
            {
                MessageBox.Show(p.form, message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
        }

        /// <summary>
        /// Closes the link and gives the window its buttons back, unless the window is gone.
        /// </summary>
        static void Finish(C_Params p, HiLevelIO.CHiLevelIO io)
        {
            if (io != null)
                io.Close();
            try
            {
                if (!p.form.IsDisposed)
                    p.form.BeginInvoke(new TTableChoiceForm.TableChoiceFormDelegate(p.form.ButtonsReady));
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
