/*
 * Reads an internal statistics dump from the device and saves it to a file. It also runs repeated
 * read-fill-write stress tests on configuration tables and captures raw blocks from a serial link
 * into files. Handlers that use the device through atsList first make sure atsList.currentATSData
 * exists, creating and initializing it on first use. They then call InitializeComm and later close
 * hiLevelIO. The shared field count tells StartTest how many rounds to run, so each test handler
 * sets it before calling StartTest.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	public class ErrorDumpForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton mainPOErrorRadioButton;
		private System.Windows.Forms.RadioButton tarifErrorRadioButton;
		private System.Windows.Forms.Button readButton;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox numberOfCicleComboBox;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.ComboBox testchoiceComboBox;
		private System.Windows.Forms.Button startAllTestsButton;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ComboBox circleQuantityComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button startTestDSPButton;
		private System.Windows.Forms.TextBox dspBlockQuantityTextBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox readMainTablesCheckBox;

		/// <summary>
		/// Supplies currentATSData, hiLevelIO and options to every handler; it is dereferenced
		/// without a null check, so it must be assigned after construction and before any button is
		/// clicked.
		/// </summary>
		public TATSList atsList;
		/// <summary>
		/// Rounds per table for StartTest: parsed from numberOfCicleComboBox by startButton_Click,
		/// forced to 1 by startAllTestsButton_Click.
		/// </summary>
		private int count;
		/// <summary>
		/// Outer loop count for startAllTestsButton_Click, parsed from circleQuantityComboBox.
		/// </summary>
		private int circleCount;
		/// <summary>
		/// OneTable makes StartTest show progress on startButton; AllTable leaves the progress text
		/// to startAllTestsButton_Click.
		/// </summary>
		enum E_TestType
		{
			OneTable,
			AllTable
		}

		public ErrorDumpForm()
		{
			InitializeComponent();



		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainPOErrorRadioButton = new System.Windows.Forms.RadioButton();
			this.tarifErrorRadioButton = new System.Windows.Forms.RadioButton();
			this.readButton = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.numberOfCicleComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.testchoiceComboBox = new System.Windows.Forms.ComboBox();
			this.startButton = new System.Windows.Forms.Button();
			this.startAllTestsButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.circleQuantityComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.dspBlockQuantityTextBox = new System.Windows.Forms.TextBox();
			this.startTestDSPButton = new System.Windows.Forms.Button();
			this.readMainTablesCheckBox = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPOErrorRadioButton
			// 
			this.mainPOErrorRadioButton.Checked = true;
			this.mainPOErrorRadioButton.Location = new System.Drawing.Point(8, 16);
			this.mainPOErrorRadioButton.Name = "mainPOErrorRadioButton";
			this.mainPOErrorRadioButton.Size = new System.Drawing.Size(216, 24);
			this.mainPOErrorRadioButton.TabIndex = 0;
			this.mainPOErrorRadioButton.TabStop = true;
			this.mainPOErrorRadioButton.Text = "Статистика главной программы.";
			// 
			// tarifErrorRadioButton
			// 
			this.tarifErrorRadioButton.Location = new System.Drawing.Point(8, 48);
			this.tarifErrorRadioButton.Name = "tarifErrorRadioButton";
			this.tarifErrorRadioButton.Size = new System.Drawing.Size(216, 24);
			this.tarifErrorRadioButton.TabIndex = 1;
			this.tarifErrorRadioButton.Text = "Статистика тарификатора.";
			// 
			// readButton
			// 
			this.readButton.Location = new System.Drawing.Point(232, 32);
			this.readButton.Name = "readButton";
			this.readButton.Size = new System.Drawing.Size(128, 23);
			this.readButton.TabIndex = 3;
			this.readButton.Text = "Считать дамп";
			this.readButton.Click += new System.EventHandler(this.readButton_Click);
			// 
			// numberOfCicleComboBox
			// 
			this.numberOfCicleComboBox.Enabled = false;
			this.numberOfCicleComboBox.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"15",
			"20",
			"25",
			"30",
			"40",
			"60",
			""});
			this.numberOfCicleComboBox.Location = new System.Drawing.Point(239, 105);
			this.numberOfCicleComboBox.Name = "numberOfCicleComboBox";
			this.numberOfCicleComboBox.Size = new System.Drawing.Size(121, 21);
			this.numberOfCicleComboBox.TabIndex = 6;
			this.numberOfCicleComboBox.Text = "60";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 109);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 17);
			this.label1.TabIndex = 7;
			this.label1.Text = "Количество циклов тестирования: ";
			// 
			// testchoiceComboBox
			// 
			this.testchoiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.testchoiceComboBox.Enabled = false;
			this.testchoiceComboBox.Items.AddRange(new object[] {
			"Мусор",
			"Установки АЛ",
			"Программные номера",
			"Группы АЛ",
			"Установки СЛ",
			"Группы(списки) СЛ",
			"Дф",
			"ГГС",
			"Флеши",
			"Клавиши СТА",
			"Имена портов",
			"Таблицы наведения",
			"Таблица переадресаций",
			"Календари АТС",
			"Общая зап. книжка",
			"Групповые зап. книжки",
			"Временные установки",
			"Черно-белые списки"});
			this.testchoiceComboBox.Location = new System.Drawing.Point(8, 137);
			this.testchoiceComboBox.Name = "testchoiceComboBox";
			this.testchoiceComboBox.Size = new System.Drawing.Size(352, 21);
			this.testchoiceComboBox.TabIndex = 8;
			// 
			// startButton
			// 
			this.startButton.Enabled = false;
			this.startButton.Location = new System.Drawing.Point(8, 166);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(352, 23);
			this.startButton.TabIndex = 9;
			this.startButton.Text = "Запустить тест.";
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// startAllTestsButton
			// 
			this.startAllTestsButton.Enabled = false;
			this.startAllTestsButton.Location = new System.Drawing.Point(8, 266);
			this.startAllTestsButton.Name = "startAllTestsButton";
			this.startAllTestsButton.Size = new System.Drawing.Size(352, 23);
			this.startAllTestsButton.TabIndex = 10;
			this.startAllTestsButton.Text = "Запустить все тесты в цикле(каждый тест по одному разу).";
			this.startAllTestsButton.Click += new System.EventHandler(this.startAllTestsButton_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 88);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(370, 40);
			this.panel1.TabIndex = 11;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(9, 10);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(95, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click_1);
			// 
			// circleQuantityComboBox
			// 
			this.circleQuantityComboBox.Enabled = false;
			this.circleQuantityComboBox.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"15",
			"20",
			"30",
			"40",
			"60",
			"100"});
			this.circleQuantityComboBox.Location = new System.Drawing.Point(176, 235);
			this.circleQuantityComboBox.Name = "circleQuantityComboBox";
			this.circleQuantityComboBox.Size = new System.Drawing.Size(184, 21);
			this.circleQuantityComboBox.TabIndex = 12;
			this.circleQuantityComboBox.Text = "10";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 238);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 16);
			this.label2.TabIndex = 13;
			this.label2.Text = "Количество циклов : ";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.dspBlockQuantityTextBox);
			this.groupBox1.Controls.Add(this.startTestDSPButton);
			this.groupBox1.Location = new System.Drawing.Point(8, 328);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 168);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Тестирование обмена между DSP и компутером.";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(296, 40);
			this.label4.TabIndex = 3;
			this.label4.Text = "Блоки пишутся в файлы с именами block1.bin, block2.bin...  Старые файлы перезапис" +
				"ываются.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Кол-во ожидаемых блоков :";
			// 
			// dspBlockQuantityTextBox
			// 
			this.dspBlockQuantityTextBox.Enabled = false;
			this.dspBlockQuantityTextBox.Location = new System.Drawing.Point(168, 24);
			this.dspBlockQuantityTextBox.Name = "dspBlockQuantityTextBox";
			this.dspBlockQuantityTextBox.Size = new System.Drawing.Size(72, 20);
			this.dspBlockQuantityTextBox.TabIndex = 1;
			this.dspBlockQuantityTextBox.Text = "4";
			// 
			// startTestDSPButton
			// 
			this.startTestDSPButton.Enabled = false;
			this.startTestDSPButton.Location = new System.Drawing.Point(8, 112);
			this.startTestDSPButton.Name = "startTestDSPButton";
			this.startTestDSPButton.Size = new System.Drawing.Size(336, 23);
			this.startTestDSPButton.TabIndex = 0;
			this.startTestDSPButton.Text = "Запуск";
			this.startTestDSPButton.Click += new System.EventHandler(this.startTestDSPButton_Click);
			// 
			// readMainTablesCheckBox
			// 
			this.readMainTablesCheckBox.Location = new System.Drawing.Point(8, 192);
			this.readMainTablesCheckBox.Name = "readMainTablesCheckBox";
			this.readMainTablesCheckBox.Size = new System.Drawing.Size(336, 19);
			this.readMainTablesCheckBox.TabIndex = 15;
			this.readMainTablesCheckBox.Text = "Читать фундаментальные таблицы.";
			// 
			// ErrorDumpForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(370, 128);
			this.Controls.Add(this.readMainTablesCheckBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.circleQuantityComboBox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.startAllTestsButton);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.testchoiceComboBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numberOfCicleComboBox);
			this.Controls.Add(this.readButton);
			this.Controls.Add(this.tarifErrorRadioButton);
			this.Controls.Add(this.mainPOErrorRadioButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximumSize = new System.Drawing.Size(376, 152);
			this.Name = "ErrorDumpForm";
			this.Text = "Считывание дампа внутренней статистики.";
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Получение и запись статистики(в файл полос)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void readButton_Click(object sender, System.EventArgs e)
		{
			bool createTATSData = false;
			// Creation and Initialize happen only when no data object exists yet; an existing one
			// is reused and only gets InitializeComm again.
			if (atsList.currentATSData == null)
			{
				createTATSData = true;
			}
			
			try
			{
				if (createTATSData == true)
				{
					atsList.currentATSData = new TATSData(TypeImage.ats);
				}
				// Exceptions from initialization, reading or file writing land in the inner catch
				// (message tagged 1); only a failing TATSData constructor reaches the outer catch
				// (tagged 2).
				try
				{
					if (createTATSData == true)
					{
						atsList.currentATSData.Initialize(atsList.hiLevelIO ,"Конфиг из АТС ( " + DateTime.Now +" )"   ,atsList.options);
					}
					atsList.currentATSData.InitializeComm(atsList.options);
					saveFileDialog1.InitialDirectory = atsList.options.startDir;

					// The device is read only after the user picks a target file, so cancelling
					// the dialog skips the read entirely.
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						// Shows a modeless wait window and repaints it at once, because ReadATS
						// blocks the UI thread. The cast assumes the first control of TMessageForm
						// is a Label.
						TMessageForm msg =   new TMessageForm();
						msg.Text = "";
						((Label)msg.Controls[0]).Text = "ЖДИТЕ...";
						msg.Show();
						msg.Refresh();
						try
						{
							// The flag picks which statistics to read: true when
							// mainPOErrorRadioButton is checked, false when tarifErrorRadioButton
							// is.
							atsList.currentATSData.errorLogger.ReadATS(mainPOErrorRadioButton.Checked);
						}
						finally
						{
							// The link and the wait window are released even if the read throws;
							// the exception then continues to the inner catch.
							atsList.currentATSData.hiLevelIO.Close();

							msg.Hide();
							msg.Close();
						}
						// Deleting first makes the Append-mode stream start from an empty file, so
						// the result holds only this dump.
						if (System.IO.File.Exists(saveFileDialog1.FileName))
						{
							System.IO.File.Delete(saveFileDialog1.FileName);
						}
						System.IO.FileStream  fileStream = new System.IO.FileStream(saveFileDialog1.FileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
					
						// Buffers are written back to back in array order and null entries are
						// skipped, so buffers of 100, null and 50 bytes give a 150-byte file.
						for (int i = 0; i < atsList.currentATSData.errorLogger.atsArray.Length; i++)
						{
							if (atsList.currentATSData.errorLogger.atsArray[i].arr != null)
							{
								fileStream.Write(	atsList.currentATSData.errorLogger.atsArray[i].arr, 
									0, 
									atsList.currentATSData.errorLogger.atsArray[i].arr.Length);
							}
						}
					
						fileStream.Close();
					
						MessageBox.Show("Дамп записан в файл " + saveFileDialog1.FileName);

					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("Неполадки при чтении дампа ошибок(1): " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Неполадки при чтении дампа ошибок(2): " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
	
	
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void serialTestButton_Click(object sender, System.EventArgs e)
		{
		
		}
	
		private void staKeysTestButton_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// "Одноразовый" вариант
		/// </summary>
		private void StartMusorok()
		{
			atsList.currentATSData.errorLogger.WriteMusorok();
		}

		/// <summary>
		/// "Одноразовый" вариант
		/// </summary>
		/// <param name="atsDataObj_"></param>
		private void StartTest(object atsDataObj_, E_TestType testType_)
		{
			// Each round reads the table from the device, fills it with test data via
			// TestFillTable and writes it back. atsDataObj_ must implement IRWATSandFile,
			// otherwise the cast throws into the caller's catch. With count 60 that is 60 full
			// round trips.
			for(int i = 0; i < count; i++)
			{
				if(testType_ == E_TestType.OneTable)
				{
					startButton.Text = "Attempt  " + (i + 1).ToString();
					startButton.Refresh();
				}
				
				// Repaints the form between rounds, since the loop runs on the UI thread.
				this.Refresh();
				((IRWATSandFile)atsDataObj_).ReadATS();
				((IRWATSandFile)atsDataObj_).TestFillTable();
				((IRWATSandFile)atsDataObj_).WriteATS();
			}
			if(testType_ == E_TestType.OneTable)
			{
				startButton.Text = "Ende!";
				startButton.Refresh();
				// Keeps the finish text visible for one second, blocking the UI, before restoring
				// the button caption.
				System.Threading.Thread.Sleep(1000);
				startButton.Text = "Запустить тест.";
			}
		}

		/// <summary>
		/// "Одноразовый" вариант.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void startButton_Click(object sender, System.EventArgs e)
		{
			// A table must be picked; the DropDownList style allows no free text.
			if(testchoiceComboBox.SelectedItem == null)
			{
				MessageBox.Show("Не выбрана таблица для тестирования.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			try
			{
				// Text that is not an integer, including the empty list item, fails conversion and
				// aborts before the device is touched.
				count = System.Convert.ToInt32(numberOfCicleComboBox.Text);
			}
			catch
			{
				MessageBox.Show("Некорректное знаечение кол-ва циклов тестирования.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);				
				return;
			}

			bool createTATSData = false;
			try
			{
				if (atsList.currentATSData == null){
					createTATSData = true;
				}
				// Same lazy creation as readButton_Click; a failing constructor stops here with
				// nothing opened.
				if(createTATSData == true)
				{
					atsList.currentATSData = new TATSData(TypeImage.ats);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при создании ATSData : " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			try
			{
				if(createTATSData == true)
				{
					atsList.currentATSData.Initialize(atsList.hiLevelIO ,"Конфиг из АТС ( " + DateTime.Now +" )", atsList.options);
				}
				atsList.currentATSData.InitializeComm(atsList.options);

			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при инициализации ATSData или СОМ-порта : " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
	    
			try
			{
				// Optional preload of status, structure and system-wide settings; a failure here
				// returns before any table test runs.
				if(readMainTablesCheckBox.Checked)
				{
					atsList.currentATSData.status.ReadATS();
					atsList.currentATSData.atsStructure.ReadATS();
					atsList.currentATSData.allSys.ReadATS();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при чтении структуры АТС или общесистемных установок: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			try
			{			
				// Dispatch is on the visible item text, so these labels must match the Items list
				// exactly. Several entries fall through to a bare break and run no test.
				switch (testchoiceComboBox.SelectedItem.ToString())
				{
					case "Мусор":
						StartMusorok();
						break;
					case "Установки АЛ":
						StartTest(atsList.currentATSData.al, E_TestType.OneTable);
						break;
					case "Программные номера":
						StartTest(atsList.currentATSData.prgNum, E_TestType.OneTable);
						break;
					case "Флеши":
						StartTest(atsList.currentATSData.flash, E_TestType.OneTable);
						break;
					case "Клавиши СТА":
						StartTest(atsList.currentATSData.staKeys, E_TestType.OneTable);
						break;
					case "Имена портов":
						startButton.Text = "Тест...";
						startButton.Refresh();
						// This table is tested by 500 direct WriteOneTestTable calls instead of
						// StartTest, so count has no effect on it.
						for(int i = 0; i < 500; i++)
						{
							atsList.currentATSData.names.WriteOneTestTable();
						}
						startButton.Text = "Запустить тест.";
						startButton.Refresh();
						break;
					case "Общая зап. книжка":
						StartTest(atsList.currentATSData.globalPhBook, E_TestType.OneTable);
						break;
					case "Черно-белые списки":
						StartTest(atsList.currentATSData.bwLists, E_TestType.OneTable);
						break;
					case "Группы АЛ":
					case "Установки СЛ":
					case "Группы(списки) СЛ":
					case "Дф":
					case "ГГС":
					case "Таблицы наведения":
					case "Таблица переадресаций":
					case "":
					case "Календари АТС":
					case "Групповые зап. книжки":
					case "Временные установки":
						break;
					default:
						MessageBox.Show("Непонят выбор пользователя. Чушь какая-то.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
				}
				// hiLevelIO is closed here after the dispatch and in the catch if the dispatch
				// throws.
				atsList.currentATSData.hiLevelIO.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при тестировании: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				startButton.Text = "Запустить тест.";
				atsList.currentATSData.hiLevelIO.Close();
			}
		}

	
		private void startAllTestsButton_Click(object sender, System.EventArgs e)
		{

			// The outer cycle count must be chosen from the list.
			if(circleQuantityComboBox.SelectedItem == null)
			{
				MessageBox.Show("Не выбрана количечтво циклов.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}			
			try
			{
				circleCount = System.Convert.ToInt32(circleQuantityComboBox.Text);
				// Each table gets one read-fill-write round per outer cycle.
				count = 1;
			}
			catch
			{
				MessageBox.Show("Некорректное знаечение кол-ва циклов тестирования.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);				
				return;
			}

			bool createTATSData = false;
			try
			{
				if (atsList.currentATSData == null){
					createTATSData = true;
				}
				if(createTATSData == true)
				{
					atsList.currentATSData = new TATSData(TypeImage.ats);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при создании ATSData : " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			try
			{
				if(createTATSData == true)
				{
					atsList.currentATSData.Initialize(atsList.hiLevelIO ,"Конфиг из АТС ( " + DateTime.Now +" )", atsList.options);
				}
				atsList.currentATSData.InitializeComm(atsList.options);

			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при инициализации ATSData или СОМ-порта : " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
	    
			try
			{
				// Unlike startButton_Click, the main tables are always read here, whatever
				// readMainTablesCheckBox says.
				atsList.currentATSData.status.ReadATS();
				atsList.currentATSData.atsStructure.ReadATS();
				atsList.currentATSData.allSys.ReadATS();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при чтении структуры АТС или общесистемных установок: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			// i lives outside the loop so the catch can report in which cycle the failure
			// happened.
			int i = 0;
			try
			{
				// Each cycle tests five tables in a fixed order; circleCount 10 gives 50 StartTest
				// calls of one round each. The first exception stops all remaining cycles.
				for(i = 0; i < circleCount; i++)
				{
					startAllTestsButton.Text = "Attempt " + (i + 1).ToString();
					startAllTestsButton.Refresh();
					StartTest(atsList.currentATSData.prgNum, E_TestType.AllTable);
					StartTest(atsList.currentATSData.flash, E_TestType.AllTable);
					StartTest(atsList.currentATSData.staKeys, E_TestType.AllTable);
					StartTest(atsList.currentATSData.globalPhBook, E_TestType.AllTable);
					StartTest(atsList.currentATSData.bwLists, E_TestType.AllTable);
				}
				startAllTestsButton.Text = "Ende!";
				System.Threading.Thread.Sleep(1000);
				this.Refresh();
				startAllTestsButton.Text = "Запустить все тесты в цикле(каждый тест по одному разу).";
				atsList.currentATSData.hiLevelIO.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Критическая ошибка при тестировании: " + ex.Message + " .  Счетчик циклов = " + i, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				startAllTestsButton.Text = "Запустить все тесты в цикле(каждый тест по одному разу).";
				atsList.currentATSData.hiLevelIO.Close();
			}
		}

		private void cancelButton_Click_1(object sender, System.EventArgs e)
		{
			Close();
		}

		private void startTestDSPButton_Click(object sender, System.EventArgs e)
		{
			int nBlock;
			try
			{
				// Any text that is not an integer aborts before the port is opened.
				nBlock =  System.Convert.ToInt32(dspBlockQuantityTextBox.Text);
			}
			catch
			{
				MessageBox.Show("Херню написали в кол-ве блоков. Стыдно.");
				return;
			}

			// Opens its own connection on the configured port number at 19200 baud, separate from
			// atsList.hiLevelIO.
			HiLevelIO.TIOClass  atsio = new HiLevelIO.TIOClass();
			atsio.Initialize(atsList.options.nComm, CommClass.COMSpeed.Speed19200, HiLevelIO.TypeOfConnect.NK, CommClass.Kiddy.DTR);
			try
			{
				byte[] bytes;
				// Sends a fixed six-byte sequence before reading blocks.
				bytes = new byte[6]{0x55,0x55,0x55,0x55,0x55,0x55};
				atsio.Write(bytes);
				Types.TByteList arr = new Types.TByteList();
				byte nch;
				// GetAll is never set, so the do loop reads exactly one byte per block. arr is cleared
				// after each file, so each file holds its own block's bytes.
				for(int i = 0; i < nBlock; i++)
				{
					bool GetAll = false;
					do
					{
						nch = atsio.GetByte();
						arr.Add(nch);
					} while(GetAll);
					// Files are named Block0, Block1 and so on, without extension, in the current
					// working directory; FileMode.Create overwrites existing ones.
					System.IO.FileStream file = new System.IO.FileStream("Block" + i, System.IO.FileMode.Create, System.IO.FileAccess.Write);
					file.Write(arr.GetRange(), 0, arr.Count);
					file.Close();
					arr.Clear();
				}
			}
			finally
			{
				// The port is closed even when reading or file writing throws.
				atsio.Close();
			}
		}
	}
}
