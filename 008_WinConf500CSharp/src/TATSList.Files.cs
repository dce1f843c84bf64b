using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Файлы конфигурации (*.mxm500): образ TATSData с выбранными таблицами, таблицами статуса и
    /// состава АТС, именами таблиц, комментариями пользователя и комментарием к файлу, записанный
    /// BinaryFormatter. Таблиц, не выбранных при записи, в файле нет (null).
    /// </summary>
    public partial class TATSList
    {
        /// <summary>
        /// Записывает выбранные таблицы текущего образа и комментарий options.saveFileNameComment
        /// в файл options.saveFileName.
        /// </summary>
        public void WriteToFile(TTableChoice tableChoice)
        {
            TATSData image = currentATSData;
            TATSData fileImage = new TATSData(TypeImage.file);
            fileImage.comment = options.saveFileNameComment;
            fileImage.status = image.status;
            fileImage.atsStructure = image.atsStructure;
            fileImage.tableNames = image.tableNames;
            fileImage.Comments = image.Comments;
            CopyTables(image, fileImage, tableChoice);
            try
            {
                using (FileStream stream = new FileStream(options.saveFileName, FileMode.Create, FileAccess.Write))
                    new BinaryFormatter().Serialize(stream, fileImage);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не могу записать файл " + options.saveFileName + " (" + ex.Message + ").", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            image.comment = fileImage.comment;
            image.Changed = false;
        }

        /// <summary>
        /// Читает выбранные таблицы из файла в новый образ, который становится текущим. askFileName:
        /// файл выбирает пользователь (окно начинается в options.ATSFilesDirectory; выбранный файл
        /// и его папка запоминаются в options); false - читается файл options.saveFileName без
        /// вопроса. Таблицы, не выбранные или отсутствующие в файле, в новом образе пусты (без
        /// данных), как в образе после Initialize.
        /// </summary>
        public void ReadFile(TTableChoice tableChoice, bool askFileName)
        {
            if (askFileName)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "MXM500 files | *.mxm500";
                    dialog.InitialDirectory = options.ATSFilesDirectory;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    options.saveFileName = dialog.FileName;
                    options.ATSFilesDirectory = Path.GetDirectoryName(dialog.FileName);
                    options.SaveParam();
                }
            }
            TATSData fileImage;
            try
            {
                using (FileStream stream = new FileStream(options.saveFileName, FileMode.Open, FileAccess.Read))
                    fileImage = (TATSData)new BinaryFormatter().Deserialize(stream);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не могу прочитать файл " + options.saveFileName + " (" + ex.Message + ").", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TATSData image = new TATSData(TypeImage.file);
            image.status = fileImage.status;
            image.InitializeExcludingStatus(hiLevelIO, fileImage.comment, options);
            image.atsStructure.userArray = fileImage.atsStructure.userArray;
            image.tableNames = fileImage.tableNames;
            image.Comments = fileImage.Comments;
            // Таблицы из файла переходят на состав и канал нового образа (канал в файл не входит).
            foreach (TAbstractATSTable table in fileImage.Tables(tableChoice))
            {
                table.atsStructure = image.atsStructure;
                table.hiLevelIO = hiLevelIO;
            }
            CopyTables(fileImage, image, tableChoice);
            currentATSData = image;
            listOfATSImage.Add(image);
        }

        /// <summary>
        /// Переносит в образ to таблицы образа from, выбранные в tableChoice (поля TATSData, чьи
        /// значения входят в from.Tables(tableChoice)).
        /// </summary>
        static void CopyTables(TATSData from, TATSData to, TTableChoice tableChoice)
        {
            List<TAbstractATSTable> chosen = from.Tables(tableChoice);
            foreach (FieldInfo field in typeof(TATSData).GetFields())
                if (chosen.Contains(field.GetValue(from) as TAbstractATSTable))
                    field.SetValue(to, field.GetValue(from));
        }
    }
}
