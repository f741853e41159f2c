/*
 * Holds the language setting and translates messages and form controls between Chinese and English
 * using the project's resource strings. Setting Language changes the current thread's UI culture
 * and rewrites the text of every control registered in languageList. GetMsg looks up a resource
 * key with a language suffix and fills its placeholders. All state is static, and the single
 * instance exists to reach GetMsg.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using Beldevel.Lanteno.WifiConfig.Properties;
using System.Threading;
using System.Globalization;

namespace Beldevel.Lanteno.WifiConfig.Data
{
    /// <summary>
    /// 语言包类
    /// </summary>
    public class LanguageUtils {
        public LanguageUtils() { }

        /// <summary>
        /// 设置debug状态，用于输出消息时对com口列表、按钮状态的调控
        /// </summary>
        public static bool Debug = false;

        // 语言标识
        private static bool _language = false;

        /// <summary>
        /// 当前语言包状态. true是中文
        /// </summary>
        public static bool Language
        {
            // Every assignment, even of the current value, re-applies the language and edits
            // controls, so it has to run on the thread that owns the controls in languageList.
            set 
            {
                _language = value;
                SwitchLanguage();
            }
            get 
            {
                return _language;
            }
        }

        /// <summary>
        /// 语言包对象实例
        /// </summary>
        private static LanguageUtils _instance = new LanguageUtils();

        /// <summary>
        /// 获取自身实例
        /// </summary>
        public static LanguageUtils Instance
        {
            get
            {
                return LanguageUtils._instance;
            }
        }

        /// <summary>
        /// 消息模板
        /// </summary>
        private ResourceManager msgTemplate = Resources.ResourceManager;

        /// <summary>
        /// 获取消息 
        /// </summary>
        /// <param name="msgid">消息id</param>
        /// <param name="msg">具体的消息内容</param>
        /// <returns></returns>
        public string GetMsg(string msgid, params string[] msg)
        {
            if (string.IsNullOrEmpty(msgid))
            {
                return "";
            }

            // A missing key makes GetString return null and string.Format throw; too few arguments
            // for the template throw as well. Both are caught, and "" is returned.
            try
            {
                // The key is msgid plus a suffix, e.g. "lblHardInfo" becomes "lblHardInfo_zh_CN"
                // or "lblHardInfo_en"; msg fills the {0}, {1}… placeholders.
                if (Language)
                {
                    return string.Format(msgTemplate.GetString(msgid + "_zh_CN"), msg);
                    
                }
                else
                {
                    return string.Format(msgTemplate.GetString(msgid + "_en"), msg);
                }
            }
            catch (Exception ex)
            {
                string str = "msgid not in resource.resx. msgid=" + msgid + "  or input parameter length is tool small.";
                str += ex.Message;
            }

            return "";
        }

        /// <summary>
        /// 切换语言包
        /// </summary>
        public static void SwitchLanguage() 
        {
            if (Language)
            {
                // Only the calling thread's UI culture is changed.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            foreach (Control control in languageList)
            {
                // For the three info labels, the text after the first colon is kept and the
                // translated prefix is put before it, e.g. "X:V1.2" keeps "V1.2". Text with no
                // colon, or with a colon at position 0, is cleared, and empty text is left alone.
                if (string.Compare(control.Name, "lblHardInfo", true) == 0)
                {
                    string str = control.Text;
                    if (!string.IsNullOrEmpty(str))
                    {
                        int index = str.IndexOf(':');
                        if (index > 0)
                        {
                            control.Text = LanguageUtils.Instance.GetMsg("lblHardInfo") + str.Substring(index + 1);
                        }
                        else
                        {
                            control.Text = "";
                        }
                    }
                }
                else if (string.Compare(control.Name, "lblSoftInfo", true) == 0)
                {
                    string str = control.Text;
                    if (!string.IsNullOrEmpty(str))
                    {
                        int index = str.IndexOf(':');
                        if (index > 0)
                        {
                            control.Text = LanguageUtils.Instance.GetMsg("lblSoftInfo") + str.Substring(index + 1);
                        }
                        else
                        {
                            control.Text = "";
                        }
                    }
                }
                else if (string.Compare(control.Name, "lblParameter", true) == 0)
                {
                    string str = control.Text;
                    if (!string.IsNullOrEmpty(str))
                    {
                        int index = str.IndexOf(':');
                        if (index > 0)
                        {
                            control.Text = LanguageUtils.Instance.GetMsg("lblParameter") + str.Substring(index + 1);
                        }
                        else
                        {
                            control.Text = "";
                        }
                    }
                }
                else if (string.Compare(control.Name, "btnOpenCOM", true) == 0)
                {
                    // The key joins the button's name with its Tag string, so the tag selects the
                    // text variant; a null tag gives the key "btnOpenCOM_".
                    string tag = control.Tag as string;
                    control.Text = LanguageUtils.Instance.GetMsg("btnOpenCOM_" + tag);
                }
                else
                {
                    // Any other control's Name is its resource key; a missing key blanks the text.
                    control.Text = LanguageUtils.Instance.GetMsg(control.Name);
                }
                //字体切换
                if (Language)
                {
                    // Controls whose names start with "mbl" or "rmk" get bold 9.5 pt in Chinese
                    // and regular 9 pt in English; fonts of other controls are not touched.
                    if (control.Name.StartsWith("mbl") || control.Name.StartsWith("rmk"))
                    {
                        control.Font = new System.Drawing.Font("宋体", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    }
                }
                else
                {
                    if (control.Name.StartsWith("mbl") || control.Name.StartsWith("rmk"))
                    {
                        control.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    }
                }
            }
            
        }

        /// <summary>
        /// 专用于切换语言的控件集合，存放多语言调控需要用到的控件
        /// </summary>
        public static List<Control> languageList = new List<Control>();
    }

}
