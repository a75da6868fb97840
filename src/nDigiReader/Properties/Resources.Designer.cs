#pragma warning disable 1591

namespace nDigiReader.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して、自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("nDigiReader.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティを
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _0m {
            get {
                object obj = ResourceManager.GetObject("_0m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _10m {
            get {
                object obj = ResourceManager.GetObject("_10m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _1m {
            get {
                object obj = ResourceManager.GetObject("_1m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _2m {
            get {
                object obj = ResourceManager.GetObject("_2m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _3m {
            get {
                object obj = ResourceManager.GetObject("_3m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _4m {
            get {
                object obj = ResourceManager.GetObject("_4m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _5m {
            get {
                object obj = ResourceManager.GetObject("_5m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _6m {
            get {
                object obj = ResourceManager.GetObject("_6m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _7m {
            get {
                object obj = ResourceManager.GetObject("_7m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _8m {
            get {
                object obj = ResourceManager.GetObject("_8m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _9m {
            get {
                object obj = ResourceManager.GetObject("_9m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap check0 {
            get {
                object obj = ResourceManager.GetObject("check0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap check1 {
            get {
                object obj = ResourceManager.GetObject("check1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap earth {
            get {
                object obj = ResourceManager.GetObject("earth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap earth_gray {
            get {
                object obj = ResourceManager.GetObject("earth_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap feed {
            get {
                object obj = ResourceManager.GetObject("feed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap feed_blue {
            get {
                object obj = ResourceManager.GetObject("feed_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap feed_gray {
            get {
                object obj = ResourceManager.GetObject("feed_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap feed2 {
            get {
                object obj = ResourceManager.GetObject("feed2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap google2 {
            get {
                object obj = ResourceManager.GetObject("google2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Icon など) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap wikipedia {
            get {
                object obj = ResourceManager.GetObject("wikipedia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
