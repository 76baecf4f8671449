using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace DriverCore.Model
{
    /// <summary>
    /// XVI设备机种信息
    /// </summary>
    public class SupportModel
    {
        /// <summary>
        /// XVI设备机种信息数据结构
        /// </summary>
        public class Device
        {
            /// <summary>
            /// 客户机种名称
            /// </summary>
            public string customer_model;

            /// <summary>
            /// 出厂机种名称
            /// </summary>
            public string factory_model;

            /// <summary>
            /// 有线设备VID
            /// </summary>
            public string wired_vid;

            /// <summary>
            /// 有线设备PID
            /// </summary>
            public string wired_pid;

            /// <summary>
            /// 有线设备bootloader VID
            /// </summary>
            public string wired_blvid;

            /// <summary>
            /// 有线设备bootloader PID
            /// </summary>
            public string wired_blpid;
           
            /// <summary>
            /// 有线设备interface number
            /// </summary>
            public string wired_mi;

            /// <summary>
            /// 无线设备VID
            /// </summary>
            public string wireless_vid;

            /// <summary>
            /// 无线设备PID
            /// </summary>
            public string wireless_pid;

            /// <summary>
            /// 无线设备bootloader VID
            /// </summary>
            public string wireless_blvid;

            /// <summary>
            /// 无线设备bootloader PID
            /// </summary>
            public string wireless_blpid;

            /// <summary>
            /// 无线设备interface number
            /// </summary>
            public string wiredless_mi;

            /// <summary>
            /// 客户机种名称识别前缀
            /// </summary>
            public string customer_en;

            /// <summary>
            /// 客户机种光效类型
            /// </summary>
            public string customer_lighting_effectlist_id;

            /// <summary>
            /// 有线模式回报率开关
            /// </summary>
            public string customer_pollingrate_wired;

            /// <summary>
            /// 无线模式回报率开关
            /// </summary>
            public string customer_pollingrate_wireless;

            /// <summary>
            /// 机种信息网站
            /// </summary>
            public string customer_websiteurl;

            /// <summary>
            /// 机种信息网站
            /// </summary>
            public string customer_websiteurlEN;

            /// <summary>
            /// 机种最大DPI
            /// </summary>
            public string customer_dpimax;

            /// <summary>
            /// UI资源gallery代码
            /// </summary>
            public string customer_ui_imagefolder;

            /// <summary>
            /// 机种支持的动态Donlge PID
            /// </summary>
            public string customer_goldendonglepids;

            /// <summary>
            /// 机种支持的动态Donlge 名称
            /// </summary>
            public string customer_goldendonglenames;

            /// <summary>
            /// 机种各个DPI支持的颜色
            /// </summary>
            public string customer_dpicolors;

            /// <summary>
            /// 机种默认睡眠时间
            /// </summary>
            public string customer_defaultsleeptime;

            /// <summary>
            /// 机种中文名称
            /// </summary>
            public string customer_cn_customer_model;

            /// <summary>
            /// 机种配对类型DEFAULT2／XVI3
            /// </summary>
            public string pairType;

            /// <summary>
            /// 构造函数
            /// </summary>
            public Device()
            {
                // These defaults only last for a Device built outside GetListModels, because the
                // parser assigns every field from its row.
                customer_model = "Model O";
                factory_model = "2822";
                //USB设备
                wired_vid = "258a";
                wired_pid = "2011";
                wired_blvid = "258a";
                wired_blpid = "2010";
                wired_mi = "mi02";
                //2.4G设备
                wireless_vid = "258a";
                wireless_pid = "2022";
                wireless_blvid = "258a";
                wireless_blpid = "2020";
                wiredless_mi = "mi00";

                customer_en = "northwind";
                // The remaining fields start as empty strings rather than null, so string
                // comparisons on a default Device never meet null.
                customer_lighting_effectlist_id = "";
                customer_pollingrate_wired = "";
                customer_pollingrate_wireless = "";
                customer_websiteurl = "";
                customer_websiteurlEN = "";
                customer_dpimax = "";
                customer_ui_imagefolder = "";
                customer_goldendonglepids = "";
                customer_goldendonglenames = "";
                customer_dpicolors = "";
                customer_defaultsleeptime = "";
                customer_cn_customer_model = "";
                pairType = "";
            }
        }

        /// <summary>
        /// 全局机种信息字典
        /// </summary>
        public static Dictionary<string, Device> dicModelDevice = new Dictionary<string, Device>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public SupportModel()
        {
            // The returned dictionary is discarded because it is the shared static dicModelDevice,
            // which every instance and caller sees.
            GetListModels();
        }

        /// <summary>
        /// 解析并加载机种配置文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, Device> GetListModels()
        {
            // Clearing first makes each call a full replacement rather than a merge. If no
            // matching workbook exists, the method returns an empty dictionary without any error.
            dicModelDevice.Clear();

            try
            {
                // Directory.GetFiles throws if the Config folder is missing, and the catch below
                // then ends the process.
                foreach (string fName in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "Config\\", "*.xlsx"))
                {
                    // The comparison is exact and case-sensitive, so only a file named precisely
                    // xvi_models.xlsx is parsed.
                    if (Path.GetFileName(fName) != "xvi_models.xlsx")
                        continue;

                    // This File.Open overload requests no sharing, so it throws IOException while
                    // another program holds the workbook open.
                    using (FileStream stream = File.Open(fName, FileMode.Open, FileAccess.Read))
                    {
                        // CreateReader chooses the format from the stream's content. The separator
                        // and fallback-encoding settings only affect CSV input. With LeaveOpen
                        // false, disposing the reader also closes the stream.
                        using (IExcelDataReader excelReader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration
                        {
                            FallbackEncoding = Encoding.GetEncoding(1252),
                            AutodetectSeparators = new char[] { ',', ';', '\t', '|', '#' },
                            LeaveOpen = false,
                            AnalyzeInitialCsvRows = 0
                        }))
                        {
                            // This pass walks every row of every sheet but keeps none of the
                            // values; the tables used below come from AsDataSet.
                            do
                            {
                                while (excelReader.Read())
                                {
                                }
                            } while (excelReader.NextResult());

                            // UseHeaderRow turns each sheet's first row into column names, so
                            // Rows.Count below counts data rows only.
                            var conf = new ExcelDataSetConfiguration
                            {
                                ConfigureDataTable = _ => new ExcelDataTableConfiguration
                                {
                                    UseHeaderRow = true
                                }
                            };

                            DataSet result = excelReader.AsDataSet(conf);

                            int colum = result.Tables[0].Columns.Count;
                            // Only the first worksheet is read. A sheet with just a header row
                            // yields zero iterations and an empty dictionary.
                            int row = result.Tables[0].Rows.Count;
                            int j;
                            for (int i = 0; i < row; i++)
                            {
                                Device stDevice = new Device();

                                // Cells are read by position through pre-increment, and header
                                // text is ignored. For example, customer_model is column 0 and
                                // wireless_blpid is column 9, so reordering sheet columns silently
                                // shifts every field.
                                j = 0;
                                // A blank cell arrives as DBNull, whose ToString returns an empty
                                // string, so blank cells become "" rather than null.
                                stDevice.customer_model = result.Tables[0].Rows[i][j].ToString();

                                stDevice.factory_model = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wired_vid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wired_pid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wired_blvid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wired_blpid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wireless_vid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wireless_pid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wireless_blvid = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wireless_blpid = result.Tables[0].Rows[i][++j].ToString();

                                // Column 10 is skipped. This makes wired_mi column 11 and
                                // wiredless_mi column 12.
                                j++; //预留

                                stDevice.wired_mi = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.wiredless_mi = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_en = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_lighting_effectlist_id = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_pollingrate_wired = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_pollingrate_wireless = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_websiteurl = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_ui_imagefolder = result.Tables[0].Rows[i][++j].ToString();

                                // The sheet order differs from the field declarations. Dongle
                                // names are column 19 before dongle PIDs at 20, and websiteurlEN
                                // and dpimax come last at 25 and 26. A sheet with fewer than 27
                                // columns throws on the first missing index, which ends the
                                // process through the catch.
                                stDevice.customer_goldendonglenames = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_goldendonglepids = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_dpicolors = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_defaultsleeptime = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_cn_customer_model = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.pairType = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_websiteurlEN = result.Tables[0].Rows[i][++j].ToString();

                                stDevice.customer_dpimax = result.Tables[0].Rows[i][++j].ToString();

                                // Rows with an empty model name are skipped. For duplicate names,
                                // the first row wins: if rows 3 and 7 both name the same model,
                                // row 7 is dropped without notice.
                                if (stDevice.customer_model != "" && !dicModelDevice.ContainsKey(stDevice.customer_model))
                                {
                                    dicModelDevice.Add(stDevice.customer_model, stDevice);
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Every exception gets the same caption, which asks the user to close
                // xvi_models.xlsx, whatever the actual cause was. The message text shows the real
                // error.
                MessageBox.Show(ex.Message, "请关闭机种文件xvi_models.xlsx");
                // The process exits with code 0 right away, so callers never see a partially
                // loaded dictionary.
                System.Environment.Exit(0);
            }
            // Callers receive the static instance itself, so a later reload clears and refills the
            // object they already hold.
            return dicModelDevice;
        }
    }
}
