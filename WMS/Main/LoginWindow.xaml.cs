/*
 * Drives the login screen. Construction refreshes the updater executable from the update server
 * and fills the form from the saved LoginSettingModel. On load it logs in automatically if that
 * option was saved. Login validates input, then on a BackgroundWorker posts the credentials, saves
 * settings, copies profile fields into Environmental, looks up role names and writes a binary
 * cache file. It then runs the external updater, which may end the process, composes MEF parts to
 * get the AppWindow, builds its menus from the permission list, shows it and closes this window.
 */
namespace Main {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Core;
    using System.Collections.ObjectModel;
    using Core.Proxy;
    using System.Diagnostics;
    using Main.Utils;
    using System.IO;
    using System.Net;
    using System.Windows;
    using System.ComponentModel;
    using System.Windows.Controls;
    using System.Configuration;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.ComponentModel.Composition.Primitives;
    using Core.Utils;
    using Newtonsoft.Json;
    
    /// <summary>
    /// LoginWindow
    /// </summary>
    public partial class LoginWindow : System.Windows.Window {
        
        /// <summary>
        /// IsRememberPasswordProperty
        /// </summary>
        public static readonly DependencyProperty IsRememberPasswordProperty = DependencyProperty.Register("IsRememberPassword", typeof(bool), typeof(LoginWindow), new PropertyMetadata(false));
        
        /// <summary>
        /// IsAutoLoginProperty
        /// </summary>
        public static readonly DependencyProperty IsAutoLoginProperty = DependencyProperty.Register("IsAutoLogin", typeof(bool), typeof(LoginWindow), new PropertyMetadata(false));
        
        /// <summary>
        /// IsLoadingProperty
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool), typeof(LoginWindow), new PropertyMetadata(false));

        /// <summary>
        /// Filled only by Compose, which LoadMainWindow calls, so it stays null until login has
        /// succeeded.
        /// </summary>
        [ImportAttribute("AppWindow")]
        private AppWindow appWindow { get; set; }

        /// <summary>
        /// LoginWindow
        /// </summary>
        public LoginWindow() {
            this.InitializeComponent();

            // Runs synchronously before the form is filled, so a slow update server delays the
            // window's construction; failures there only show a message box.
            CheckUpdateExe();

            // Values written at the last successful login are read back here, so the account field
            // and both check options reappear on the next start.
            var setting = SerializeUtils.Get<LoginSettingModel>();
            this.txtAccount.Text = setting.Account;
            this.IsRememberPassword = setting.IsRememberPassword;
            this.IsAutoLogin = setting.IsAutoLogin;
            if (this.IsRememberPassword)
            {
                // The password field is filled only when remember-password was saved as true.
                this.txtPassword.Password = setting.Password;
            }

            // Makes the window its own data context, so bindings without an explicit source
            // resolve against its dependency properties.
            this.DataContext = this;
        }

        /// <summary>
        /// Builds the same catalog as App, from the executing assembly plus every DLL in the base
        /// directory, so the AppWindow import can be filled; each call creates a new container.
        /// </summary>
        private void Compose()
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;

            var catalog = new AggregateCatalog(
                new AssemblyCatalog(System.Reflection.Assembly.GetExecutingAssembly()),
                new DirectoryCatalog(baseDir, "*.dll")
            );

            var container = new CompositionContainer(catalog);
            container.ComposeParts(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsAutoLogin)
            {
                // Auto-login passes a null sender and null args, which Login never reads.
                Login(null, null);
            }
        }

        /// <summary>
        /// IsRememberPassword
        /// </summary>
        public bool IsRememberPassword {
            get {
                return ((bool)(this.GetValue(LoginWindow.IsRememberPasswordProperty)));
            }
            set {
                this.SetValue(LoginWindow.IsRememberPasswordProperty, value);
            }
        }
        /// <summary>
        /// IsAutoLogin
        /// </summary>
        public bool IsAutoLogin {
            get {
                return ((bool)(this.GetValue(LoginWindow.IsAutoLoginProperty)));
            }
            set {
                this.SetValue(LoginWindow.IsAutoLoginProperty, value);
            }
        }
        /// <summary>
        /// IsLoading
        /// </summary>
        public bool IsLoading{
            get {
                return ((bool)(this.GetValue(LoginWindow.IsLoadingProperty)));
            }
            set {
                this.SetValue(LoginWindow.IsLoadingProperty, value);
            }
        }

        private void Login(object sender, RoutedEventArgs e)
        {
            // Reachability is tested first with a blocking HTTP request on the UI thread. Any
            // failure, including an error status, aborts with a localized message before the
            // button is disabled.
            if (!NetWorkUtils.IsConnected(Constant.BaseUrl))
            {
                MessageBox.Show(Main.Utils.Language.TryGet("Lang.UnAccessable"));
                return;
            }

            // The button stays disabled for the whole attempt; each failure path below re-enables
            // it, while on success the window closes instead.
            this.login.IsEnabled = false;
            string account = this.txtAccount.Text;
            string password = this.txtPassword.Password;

            if (string.IsNullOrWhiteSpace(account))
            {
                this.login.IsEnabled = true;
                System.Windows.MessageBox.Show(Main.Utils.Language.Get("Lang.Alert.Required", "Lang.Account"), Main.Utils.Language.Get("Lang.Title.Alert"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return;
            }
            if (string.IsNullOrWhiteSpace(password))
            {
                this.login.IsEnabled = true;
                System.Windows.MessageBox.Show(Main.Utils.Language.Get("Lang.Alert.Required", "Lang.PassWord"), Main.Utils.Language.Get("Lang.Title.Alert"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return;
            }

            // Dependency properties can only be read on the UI thread, so both flags are copied
            // into locals before the worker lambda captures them.
            bool rememberPassword = this.IsRememberPassword;
            bool autoLogin = this.IsAutoLogin;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, ev) => {
                try
                {
                    // Serializes to a body such as {"account":"a","password":"p"}; the same two
                    // values are also stored in Environmental before the request is sent.
                    var env = new
                    {
                        account = account,
                        password = password
                    };

                    string json = JsonConvert.SerializeObject(env);
                    Environmental.Account = env.account;
                    Environmental.Password = env.password;
                    var result = DataRequest.Post<Dictionary<string, object>>("/user/login", json, 300000, true);

                    // Only a Status of "success" proceeds; anything else re-enables the button and
                    // shows the localized login-failed box.
                    if (result.Status == "success")
                    {
                        // Settings are saved only after a successful login, so a failed attempt
                        // never overwrites the stored account or options.
                        var setting = SerializeUtils.Get<LoginSettingModel>();
                        setting.Account = account;
                        setting.Password = password;
                        setting.IsRememberPassword = rememberPassword;
                        setting.IsAutoLogin = autoLogin;
                        SerializeUtils.Save<LoginSettingModel>();

                        Dictionary<string, object> d = result.Data;
                        // The indexer requires each key to be present; a missing one throws, and
                        // the catch below re-enables the button and shows the message.
                        if (d != null && d.Count > 0)
                        {
                            Environmental.Name = Converter.Convert<string>(d["name"]);
                            Environmental.OrganizationName = Converter.Convert<string>(d["organizationName"]);
                            Environmental.OrganizationId = Converter.Convert<string>(d["organizationId"]);
                            Environmental.Phone = Converter.Convert<string>(d["phone"]);
                            Environmental.Email = Converter.Convert<string>(d["email"]);
                            Environmental.Permission = Converter.Convert<string>(d["permission"]);
                            // An empty permission string ends the login here, because
                            // LoadMainWindow splits that string to build the menus; the user is
                            // asked to assign a permission or role.
                            if (string.IsNullOrEmpty(Environmental.Permission))
                            {
                                MessageBox.Show(Main.Utils.Language.Get("Lang.SettingPermissionOrRole"));
                                Dispatcher.Invoke(() => {
                                    this.login.IsEnabled = true;
                                });
                                return;
                            }

                            // Uses Oracle outer joins and wm_concat to collect the user's role
                            // names into one comma-separated ROLE_NAME value. Single quotes in the
                            // name are doubled so it stays a single SQL literal; for example, a'b
                            // becomes a''b.
                            Dictionary<string, object> rolenamedic = DataRequest.QueryDictionary(string.Format(@"select u.id, wmsys.wm_concat(r.name) role_name
                                                      from t_user u, t_user_role ur, t_role r
                                                     where u.id = ur.user_id(+)
                                                       and ur.role_id = r.id(+)
                                                       and u.name = '{0}'
                                                     group by u.id", (Environmental.Name ?? "").Replace("'", "''")), true);
                            // The binary cache file is written only when the role query returned a
                            // row.
                            if (rolenamedic != null)
                            {
                                Environmental.Role = Converter.Convert<string>(rolenamedic["ROLE_NAME"]);

                                //写入缓存
                                SaveDataToEUB(Environmental.Account, Environmental.Password, Environmental.OrganizationName);
                            }
                        }

                        // The login window is hidden before the update check, so it stays out of
                        // view while the external updater runs.
                        Dispatcher.Invoke(() => {
                            this.Visibility = Visibility.Collapsed;
                        });

                        // UpdateCheck returns false only when starting or waiting on the updater
                        // threw. The main window still opens in that case, after the notice.
                        // TryGet falls back to the key text when no such resource exists.
                        if (!UpdateCheck())
                        {
                            MessageBox.Show(Main.Utils.Language.TryGet("FailToUpdate"));
                            Dispatcher.Invoke(() => {
                                LoadMainWindow();
                            });

                            return;
                        }

                        Dispatcher.Invoke(()=> {
                            LoadMainWindow();
                        });
                    }
                    else
                    {
                        Dispatcher.Invoke(()=> {
                            this.login.IsEnabled = true;
                            System.Windows.MessageBox.Show(Main.Utils.Language.Get("Lang.LoginFaild"), Main.Utils.Language.Get("Lang.LoginFaild.Hint"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        });
                    }
                }
                catch(Exception ex)
                {
                    // Any exception from the request, response parsing, settings save or cache
                    // write re-enables the button and shows its message.
                    Dispatcher.Invoke(() =>
                    {
                        this.login.IsEnabled = true;
                        System.Windows.MessageBox.Show(ex.Message);
                    });
                }
            };
            // In WPF, RunWorkerCompleted is raised on the thread that started the worker, here the
            // UI thread. It clears the loading flag after both success and failure.
            bw.RunWorkerCompleted += (s, ev) =>
            {
                Dispatcher.Invoke(() => {
                    IsLoading = false;
                });
            };
            bw.RunWorkerAsync();
            // Completion is queued to this same UI thread, so it cannot clear IsLoading before
            // this line has set it.
            IsLoading = true;
        }

        /// <summary>
        /// Downloads Updater.exe from the Update.Server address into TemporaryFiles and replaces
        /// the local copy only when that copy is missing or its MD5 differs. It then deletes the
        /// temporary folder. If the download fails, the message is shown and the existing updater
        /// and the temporary folder are left as they are.
        /// </summary>
        private void CheckUpdateExe()
        {
            try
            {
                //2.下载updater
                string updaterUrl = ConfigurationManager.AppSettings["Update.Server"] + "/Updater.exe";
                string newUpdatePath = AppDomain.CurrentDomain.BaseDirectory + "TemporaryFiles/Updater.exe";
                string oldUpdaterPath = AppDomain.CurrentDomain.BaseDirectory + "Updater.exe";
                Directory.CreateDirectory(Path.GetDirectoryName(newUpdatePath));
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(updaterUrl, newUpdatePath);
                }

                //3.比较MD5值，如果不一致则安装下载的updater，反之忽略
                Directory.CreateDirectory(Path.GetDirectoryName(oldUpdaterPath));
                // Comparing hashes avoids rewriting an unchanged updater; File.Copy with overwrite
                // set to true replaces the old file in place.
                if (!File.Exists(oldUpdaterPath) || MD5(oldUpdaterPath) != MD5(newUpdatePath))
                {
                    File.Copy(newUpdatePath, oldUpdaterPath, true);//覆盖旧版本，更新updater    
                }

                //4.清空下载缓存
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "TemporaryFiles");
                // The recursive delete removes the whole TemporaryFiles folder, including the
                // downloaded copy.
                dir.Delete(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// MD5算法
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string MD5(string fileName)
        {
            // Hashes the file's bytes, writes each of the 16 bytes as two hex digits and
            // uppercases the result, giving a 32-character string. Both sides of the comparison
            // use this form, so case always matches. Any failure is rethrown as a new exception
            // with its message prefixed.
            try
            {
                FileStream file = new FileInfo(fileName).OpenRead();
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                throw new Exception("Get md5 fail,error:" + ex.Message);
            }
        }

        /// <summary>
        /// Returns true without running anything when DebugHelper.IsDebug is true, which its getter
        /// as written never returns, or when the Update.Check setting converts to false. Otherwise
        /// it launches Updater.exe with three Base64 arguments and blocks until the updater exits.
        /// </summary>
        private bool UpdateCheck()
        {
            try
            {
                if (DebugHelper.IsDebug)
                    return true;

                if (!Converter.Convert<bool>(ConfigurationManager.AppSettings["Update.Check"]))
                    return true;

                var targetDir = AppDomain.CurrentDomain.BaseDirectory;
                string UpdateServer = ConfigurationManager.AppSettings["Update.Server"];

                // The Base64 alphabet contains no spaces, so paths with spaces stay single
                // arguments; for example, C:\A B\ becomes QzpcQSBCXA==.
                string Args = string.Format("{0} {1} {2}", ToBase64String(UpdateServer), ToBase64String(targetDir), ToBase64String(targetDir + "WMS.exe"));

                var psi = new ProcessStartInfo();
                psi.FileName = targetDir + "Updater.exe";
                psi.Arguments = Args;
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                using (var process = Process.Start(psi))
                {
                    // When the updater prints a line that is exactly "Update", this handler ends
                    // the whole process with exit code 0, so neither the main window nor the rest
                    // of the login runs.
                    process.OutputDataReceived += (s1, e1) =>
                    {
                        if (e1 != null && e1.Data != null && e1.Data.Equals("Update"))
                        {
                            Environment.Exit(0);
                        }
                    };
                    // Reading starts after the handler is attached and before WaitForExit, so
                    // output lines are delivered while this thread blocks.
                    process.BeginOutputReadLine();
                    process.WaitForExit();
                }
                

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("haha");
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Puts the account, password, organization name and ScanWeightSetting name into a
        /// Hashtable and serializes it with BinaryFormatter to DataFile.dat. That path is relative
        /// to the current working directory, and FileMode.Create replaces any existing file.
        /// Serialization errors are written to the console and rethrown into Login's catch.
        /// </summary>
        private static void SaveDataToEUB(string account, string password, string organizationName)
        {
            var scanWeightSetting = SerializeUtils.Get<ScanWeightSettingModel>();

            Hashtable setting = new Hashtable();
            setting.Add("account", account);
            setting.Add("password", password);
            setting.Add("organizationName", organizationName);
            setting.Add("ScanWeightSetting", scanWeightSetting.Name);

            FileStream fs = new FileStream(@"DataFile.dat", FileMode.Create);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            try
            {
                formatter.Serialize(fs, setting);
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                Console.WriteLine("Failed to serialize. Reason: " + e.Message);
                throw;
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8, then as Base64; null and empty input both return an empty
        /// string.
        /// </summary>
        private string ToBase64String(string value)
        {
            if (value == null || value == "")
                return "";
            else
            {
                byte[] b = Encoding.UTF8.GetBytes(value);
                return Convert.ToBase64String(b);
            }
        }

        /// <summary>
        /// Composes to obtain the AppWindow, sets its title and user name and builds five top-level
        /// menu groups whose items depend on permission codes. It then shows that window and closes
        /// this one. If no AppWindow was imported, nothing happens and this window stays hidden.
        /// </summary>
        private void LoadMainWindow()
        {
            Compose();

            if (this.appWindow != null)
            {
                // The title switches to the test-system text when the server.url resource equals
                // one fixed address.
                if (Main.Utils.Language.Get("server.url") == "http://203.0.113.10:8121/")
                {
                    this.appWindow.AppName = Main.Utils.Language.Get("Lang.SystemTest");
                }
                else
                {
                    this.appWindow.AppName = Main.Utils.Language.Get("Lang.System");
                }
                this.appWindow.LoginUserName = Environmental.Account;

                var menus = new ObservableCollection<MenuUL>();
                #region 操作

                var sc1 = new MenuUL() { Name = "操作管理", Icon = "/Primary;component/Resources/Images/Icon2/caozuo.png" };

                sc1.LI = new ObservableCollection<MenuLI>();

                #endregion

                #region 客户服务

                var sc2 = new MenuUL() { Name = "客户服务", Icon = "/Primary;component/Resources/Images/Icon2/kefu.png" };

                sc2.LI = new ObservableCollection<MenuLI>();

                #endregion

                #region 客户管理

                var sc3 = new MenuUL() { Name = "客户管理", Icon = "/Primary;component/Resources/Images/Icon2/kehu.png" };

                sc3.LI = new ObservableCollection<MenuLI>();

                #endregion

                #region 统计报表

                var sc4 = new MenuUL() { Name = "统计报表", Icon = "/Primary;component/Resources/Images/Icon2/baobiao.png" };

                sc4.LI = new ObservableCollection<MenuLI>();

                #endregion

                #region 系统管理
                var sc6 = new MenuUL() { Name = "系统管理", Icon = "/Primary;component/Resources/Images/Icon2/xitong.png" };

                sc6.LI = new ObservableCollection<MenuLI>();

                #endregion

                // Codes are compared exactly, case-sensitively and without trimming, so "W_User,
                // W_Role" would miss W_Role because of its leading space. Unknown codes are
                // ignored, and items are added in list order.
                string[] permissions = Environmental.Permission.Split(',');
                foreach (var item in permissions)
                {
                    #region 操作

                    if (item == "W_Syncretism")
                    {
                        sc1.LI.Add(new MenuLI() { Name = "出库", Url = "pack://application:,,,/Primary;component/Views/OM/SyncretismPage.xaml" });
                    }

                    if (item == "W_Subcontract")
                    {
                        sc1.LI.Add(new MenuLI() { Name = "打单", Url = "pack://application:,,,/Primary;component/Views/OM/SubcontractPage.xaml" });
                    }
                    #endregion

                    #region 客户服务
                    if (item == "W_OutOrder")
                    {
                        sc2.LI.Add(new MenuLI() { Name = "出库管理", Url = "pack://application:,,,/Primary;component/Views/CS/OutOrderManagementPage.xaml" });
                    }
                    if (item == "W_PickingList")
                    {
                        sc2.LI.Add(new MenuLI() { Name = "拣货单管理", Url = "pack://application:,,,/Primary;component/Views/CS/PickingListManagementPage.xaml" });
                    }
                    if (item == "W_SkuUnlock")
                    {
                        sc2.LI.Add(new MenuLI() { Name = "SKU管理", Url = "pack://application:,,,/Primary;component/Views/CS/SkuUnlockManagementPage.xaml" });
                    }
                    if (item == "W_SignInOrder")
                    {
                        sc2.LI.Add(new MenuLI() { Name = "签收数据", Url = "pack://application:,,,/Primary;component/Views/CS/SignInOrderPage.xaml" });
                    }
                    if (item == "W_ReturnManagement")
                    {
                        sc2.LI.Add(new MenuLI() { Name = "退件管理", Url = "pack://application:,,,/Primary;component/Views/CS/ReturnManagementPage.xaml" });
                    }
                    #endregion

                    #region 客户管理
                    // Either code adds the customer-data page, once for each matching code in the
                    // list.
                    if (item == "W_ClientManage" || item == "R_Client")
                    {
                        sc3.LI.Add(new MenuLI() { Name = "客户资料管理", Url = "pack://application:,,,/Primary;component/Views/CM/CustomerDataManagementListPage.xaml" });
                    }

                    #endregion

                    #region 统计报表
                    if (item == "W_ReportContent")
                    {
                        sc4.LI.Add(new MenuLI() { Name = "报表内容", Url = "pack://application:,,,/RPT;component/Views/ReportRunPage.xaml" });
                    }

                    if (item == "W_ReportSettings")
                    {
                        sc4.LI.Add(new MenuLI() { Name = "报表设置", Url = "pack://application:,,,/RPT;component/Views/ReportManagementPage.xaml" });
                    }

                    if (item == "W_ReportDictionarySetting")
                    {
                        sc4.LI.Add(new MenuLI() { Name = "字典设置", Url = "pack://application:,,,/RPT;component/Views/ReportDictionaryPage.xaml" });
                    }
                    #endregion

                    #region 系统管理
                    if (item == "W_Organization")
                    {
                        sc6.LI.Add(new MenuLI() { Name = "组织机构", Url = "pack://application:,,,/SYS;component/Views/OrganizationListPage.xaml" });
                    }
                    if (item == "W_User")
                    {
                        sc6.LI.Add(new MenuLI() { Name = "用户管理", Url = "pack://application:,,,/SYS;component/Views/UserManagementListPage.xaml" });
                    }
                    // R_User adds the same user-management page as W_User.
                    if (item == "R_User")
                    {
                        sc6.LI.Add(new MenuLI() { Name = "用户管理", Url = "pack://application:,,,/SYS;component/Views/UserManagementListPage.xaml" });
                    }
                    if (item == "W_SystemTool" || item == "R_LabelConfig")
                    {
                        sc6.LI.Add(new MenuLI() { Name = "系统工具", Url = "pack://application:,,,/SYS;component/Views/ToolsPage.xaml" });
                    }
                    if (item == "W_Role")
                    {
                        sc6.LI.Add(new MenuLI() { Name = "角色权限", Url = "pack://application:,,,/Primary;component/Views/CF/RolePermissionsListPage.xaml" });
                    }
                    if (item == "W_SystemSetting")
                    {
                        sc6.LI.Add(new MenuLI() { Name = "系统设置", Url = "pack://application:,,,/Primary;component/Views/CF/SystemSettingPage.xaml" });
                    }
                    #endregion
                }
                // These two customer-service entries are added for every user, after the
                // permission-driven entries.
                sc2.LI.Add(new MenuLI() { Name = "SKU管理", Url = "pack://application:,,,/Primary;component/Views/CS/SkuUnlockManagementPage.xaml" });
                sc2.LI.Add(new MenuLI() { Name = "上架单管理", Url = "pack://application:,,,/Primary;component/Views/CS/ListingManagementPage.xaml" });


                #region 操作
                // Groups are added in a fixed order even when they have no items.
                menus.Add(sc1);
                #endregion

                #region 客户服务
                menus.Add(sc2);
                #endregion

                #region 客户管理
                menus.Add(sc3);
                #endregion

                #region 统计报表
                menus.Add(sc4);
                #endregion

                #region 系统
                menus.Add(sc6);
                #endregion

                this.appWindow.Menus = menus;
                this.appWindow.Show();

                // Close runs after Show, so the main window is already open when the login window
                // goes away.
                Close();
            }
        }

    }
}
