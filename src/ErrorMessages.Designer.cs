namespace Dorvafen.ScriptExchange.Common {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ErrorMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorvafen.ScriptExchange.Common.ErrorMessages", typeof(ErrorMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string E00001 {
            get {
                return ResourceManager.GetString("E00001", resourceCulture);
            }
        }
        
        public static string E00002 {
            get {
                return ResourceManager.GetString("E00002", resourceCulture);
            }
        }
        
        public static string E00003 {
            get {
                return ResourceManager.GetString("E00003", resourceCulture);
            }
        }
        
        public static string E00004 {
            get {
                return ResourceManager.GetString("E00004", resourceCulture);
            }
        }
        
        public static string E00005 {
            get {
                return ResourceManager.GetString("E00005", resourceCulture);
            }
        }
        
        public static string E00006 {
            get {
                return ResourceManager.GetString("E00006", resourceCulture);
            }
        }
        
        public static string E00007 {
            get {
                return ResourceManager.GetString("E00007", resourceCulture);
            }
        }
        
        public static string E00008 {
            get {
                return ResourceManager.GetString("E00008", resourceCulture);
            }
        }
        
        public static string E00009 {
            get {
                return ResourceManager.GetString("E00009", resourceCulture);
            }
        }
        
        public static string E00010 {
            get {
                return ResourceManager.GetString("E00010", resourceCulture);
            }
        }
        
        public static string E00011 {
            get {
                return ResourceManager.GetString("E00011", resourceCulture);
            }
        }
        
        public static string E00012 {
            get {
                return ResourceManager.GetString("E00012", resourceCulture);
            }
        }
        
        public static string E00013 {
            get {
                return ResourceManager.GetString("E00013", resourceCulture);
            }
        }
        
        public static string E00014 {
            get {
                return ResourceManager.GetString("E00014", resourceCulture);
            }
        }
        
        public static string E00015 {
            get {
                return ResourceManager.GetString("E00015", resourceCulture);
            }
        }
        
        public static string E00016 {
            get {
                return ResourceManager.GetString("E00016", resourceCulture);
            }
        }
        
        public static string E00017 {
            get {
                return ResourceManager.GetString("E00017", resourceCulture);
            }
        }
        
        public static string E00018 {
            get {
                return ResourceManager.GetString("E00018", resourceCulture);
            }
        }
        
        public static string E00019 {
            get {
                return ResourceManager.GetString("E00019", resourceCulture);
            }
        }
        
        public static string E00020 {
            get {
                return ResourceManager.GetString("E00020", resourceCulture);
            }
        }
        
        public static string E01001 {
            get {
                return ResourceManager.GetString("E01001", resourceCulture);
            }
        }
        
        public static string E01002 {
            get {
                return ResourceManager.GetString("E01002", resourceCulture);
            }
        }
        
        public static string E01003 {
            get {
                return ResourceManager.GetString("E01003", resourceCulture);
            }
        }
        
        public static string E01004 {
            get {
                return ResourceManager.GetString("E01004", resourceCulture);
            }
        }
        
        public static string E01005 {
            get {
                return ResourceManager.GetString("E01005", resourceCulture);
            }
        }
        
        public static string E02001 {
            get {
                return ResourceManager.GetString("E02001", resourceCulture);
            }
        }
        
        public static string E02002 {
            get {
                return ResourceManager.GetString("E02002", resourceCulture);
            }
        }
        
        public static string E03001 {
            get {
                return ResourceManager.GetString("E03001", resourceCulture);
            }
        }
        
        public static string E03002 {
            get {
                return ResourceManager.GetString("E03002", resourceCulture);
            }
        }
        
        public static string E03003 {
            get {
                return ResourceManager.GetString("E03003", resourceCulture);
            }
        }
        
        public static string E03004 {
            get {
                return ResourceManager.GetString("E03004", resourceCulture);
            }
        }
        
        public static string E03005 {
            get {
                return ResourceManager.GetString("E03005", resourceCulture);
            }
        }
        
        public static string E03006 {
            get {
                return ResourceManager.GetString("E03006", resourceCulture);
            }
        }
        
        public static string E04001 {
            get {
                return ResourceManager.GetString("E04001", resourceCulture);
            }
        }
        
        public static string E05001 {
            get {
                return ResourceManager.GetString("E05001", resourceCulture);
            }
        }
        
        public static string E05002 {
            get {
                return ResourceManager.GetString("E05002", resourceCulture);
            }
        }
        
        public static string E06001 {
            get {
                return ResourceManager.GetString("E06001", resourceCulture);
            }
        }
        
        public static string E07001 {
            get {
                return ResourceManager.GetString("E07001", resourceCulture);
            }
        }
        
        public static string E07002 {
            get {
                return ResourceManager.GetString("E07002", resourceCulture);
            }
        }
        
        public static string E07003 {
            get {
                return ResourceManager.GetString("E07003", resourceCulture);
            }
        }
        
        public static string E07004 {
            get {
                return ResourceManager.GetString("E07004", resourceCulture);
            }
        }
        
        public static string E07005 {
            get {
                return ResourceManager.GetString("E07005", resourceCulture);
            }
        }
        
        public static string E07006 {
            get {
                return ResourceManager.GetString("E07006", resourceCulture);
            }
        }
        
        public static string E07007 {
            get {
                return ResourceManager.GetString("E07007", resourceCulture);
            }
        }
        
        public static string E07008 {
            get {
                return ResourceManager.GetString("E07008", resourceCulture);
            }
        }
        
        public static string E08001 {
            get {
                return ResourceManager.GetString("E08001", resourceCulture);
            }
        }
        
        public static string E08002 {
            get {
                return ResourceManager.GetString("E08002", resourceCulture);
            }
        }
        
        public static string E08003 {
            get {
                return ResourceManager.GetString("E08003", resourceCulture);
            }
        }
        
        public static string E08004 {
            get {
                return ResourceManager.GetString("E08004", resourceCulture);
            }
        }
        
        public static string E08005 {
            get {
                return ResourceManager.GetString("E08005", resourceCulture);
            }
        }
        
        public static string E08006 {
            get {
                return ResourceManager.GetString("E08006", resourceCulture);
            }
        }
        
        public static string E08007 {
            get {
                return ResourceManager.GetString("E08007", resourceCulture);
            }
        }
        
        public static string E08008 {
            get {
                return ResourceManager.GetString("E08008", resourceCulture);
            }
        }
        
        public static string E08009 {
            get {
                return ResourceManager.GetString("E08009", resourceCulture);
            }
        }
        
        public static string E08010 {
            get {
                return ResourceManager.GetString("E08010", resourceCulture);
            }
        }
        
        public static string E08011 {
            get {
                return ResourceManager.GetString("E08011", resourceCulture);
            }
        }
        
        public static string E08012 {
            get {
                return ResourceManager.GetString("E08012", resourceCulture);
            }
        }
        
        public static string E08013 {
            get {
                return ResourceManager.GetString("E08013", resourceCulture);
            }
        }
        
        public static string E08014 {
            get {
                return ResourceManager.GetString("E08014", resourceCulture);
            }
        }
        
        public static string E08015 {
            get {
                return ResourceManager.GetString("E08015", resourceCulture);
            }
        }
        
        public static string E08016 {
            get {
                return ResourceManager.GetString("E08016", resourceCulture);
            }
        }
        
        public static string E09001 {
            get {
                return ResourceManager.GetString("E09001", resourceCulture);
            }
        }
        
        public static string E09002 {
            get {
                return ResourceManager.GetString("E09002", resourceCulture);
            }
        }
        
        public static string E09003 {
            get {
                return ResourceManager.GetString("E09003", resourceCulture);
            }
        }
        
        public static string E09004 {
            get {
                return ResourceManager.GetString("E09004", resourceCulture);
            }
        }
        
        public static string E09005 {
            get {
                return ResourceManager.GetString("E09005", resourceCulture);
            }
        }
        
        public static string E09006 {
            get {
                return ResourceManager.GetString("E09006", resourceCulture);
            }
        }
        
        public static string E09007 {
            get {
                return ResourceManager.GetString("E09007", resourceCulture);
            }
        }
        
        public static string E09008 {
            get {
                return ResourceManager.GetString("E09008", resourceCulture);
            }
        }
        
        public static string E09009 {
            get {
                return ResourceManager.GetString("E09009", resourceCulture);
            }
        }
        
        public static string E09010 {
            get {
                return ResourceManager.GetString("E09010", resourceCulture);
            }
        }
        
        public static string E09011 {
            get {
                return ResourceManager.GetString("E09011", resourceCulture);
            }
        }
        
        public static string E09012 {
            get {
                return ResourceManager.GetString("E09012", resourceCulture);
            }
        }
        
        public static string E09013 {
            get {
                return ResourceManager.GetString("E09013", resourceCulture);
            }
        }
        
        public static string E09014 {
            get {
                return ResourceManager.GetString("E09014", resourceCulture);
            }
        }
        
        public static string E09015 {
            get {
                return ResourceManager.GetString("E09015", resourceCulture);
            }
        }
        
        public static string E09016 {
            get {
                return ResourceManager.GetString("E09016", resourceCulture);
            }
        }
        
        public static string E11001 {
            get {
                return ResourceManager.GetString("E11001", resourceCulture);
            }
        }
        
        public static string E11002 {
            get {
                return ResourceManager.GetString("E11002", resourceCulture);
            }
        }
        
        public static string E11003 {
            get {
                return ResourceManager.GetString("E11003", resourceCulture);
            }
        }
        
        public static string E11004 {
            get {
                return ResourceManager.GetString("E11004", resourceCulture);
            }
        }
        
        public static string E12001 {
            get {
                return ResourceManager.GetString("E12001", resourceCulture);
            }
        }
        
        public static string E12002 {
            get {
                return ResourceManager.GetString("E12002", resourceCulture);
            }
        }
        
        public static string E12003 {
            get {
                return ResourceManager.GetString("E12003", resourceCulture);
            }
        }
        
        public static string E12004 {
            get {
                return ResourceManager.GetString("E12004", resourceCulture);
            }
        }
        
        public static string E14001 {
            get {
                return ResourceManager.GetString("E14001", resourceCulture);
            }
        }
        
        public static string E14002 {
            get {
                return ResourceManager.GetString("E14002", resourceCulture);
            }
        }
        
        public static string E14003 {
            get {
                return ResourceManager.GetString("E14003", resourceCulture);
            }
        }
        
        public static string E18001 {
            get {
                return ResourceManager.GetString("E18001", resourceCulture);
            }
        }
        
        public static string E18002 {
            get {
                return ResourceManager.GetString("E18002", resourceCulture);
            }
        }
        
        public static string E19001 {
            get {
                return ResourceManager.GetString("E19001", resourceCulture);
            }
        }
        
        public static string E19002 {
            get {
                return ResourceManager.GetString("E19002", resourceCulture);
            }
        }
        
        public static string E19003 {
            get {
                return ResourceManager.GetString("E19003", resourceCulture);
            }
        }
        
        public static string E19004 {
            get {
                return ResourceManager.GetString("E19004", resourceCulture);
            }
        }
        
        public static string E19005 {
            get {
                return ResourceManager.GetString("E19005", resourceCulture);
            }
        }
        
        public static string E20001 {
            get {
                return ResourceManager.GetString("E20001", resourceCulture);
            }
        }
        
        public static string E20002 {
            get {
                return ResourceManager.GetString("E20002", resourceCulture);
            }
        }
        
        public static string E20003 {
            get {
                return ResourceManager.GetString("E20003", resourceCulture);
            }
        }
        
        public static string E30001 {
            get {
                return ResourceManager.GetString("E30001", resourceCulture);
            }
        }
        
        public static string E30002 {
            get {
                return ResourceManager.GetString("E30002", resourceCulture);
            }
        }
        
        public static string E80000 {
            get {
                return ResourceManager.GetString("E80000", resourceCulture);
            }
        }
        
        public static string E80001 {
            get {
                return ResourceManager.GetString("E80001", resourceCulture);
            }
        }
        
        public static string E80002 {
            get {
                return ResourceManager.GetString("E80002", resourceCulture);
            }
        }
        
        public static string E80003 {
            get {
                return ResourceManager.GetString("E80003", resourceCulture);
            }
        }
        
        public static string E80004 {
            get {
                return ResourceManager.GetString("E80004", resourceCulture);
            }
        }
        
        public static string E80005 {
            get {
                return ResourceManager.GetString("E80005", resourceCulture);
            }
        }
        
        public static string E90001 {
            get {
                return ResourceManager.GetString("E90001", resourceCulture);
            }
        }
        
        public static string E90002 {
            get {
                return ResourceManager.GetString("E90002", resourceCulture);
            }
        }
        
        public static string E90003 {
            get {
                return ResourceManager.GetString("E90003", resourceCulture);
            }
        }
        
        public static string E90004 {
            get {
                return ResourceManager.GetString("E90004", resourceCulture);
            }
        }
        
        public static string E90005 {
            get {
                return ResourceManager.GetString("E90005", resourceCulture);
            }
        }
        
        public static string E90006 {
            get {
                return ResourceManager.GetString("E90006", resourceCulture);
            }
        }
        
        public static string E90007 {
            get {
                return ResourceManager.GetString("E90007", resourceCulture);
            }
        }
        
        public static string E90008 {
            get {
                return ResourceManager.GetString("E90008", resourceCulture);
            }
        }
        
        public static string E90009 {
            get {
                return ResourceManager.GetString("E90009", resourceCulture);
            }
        }
        
        public static string E90010 {
            get {
                return ResourceManager.GetString("E90010", resourceCulture);
            }
        }
        
        public static string E90011 {
            get {
                return ResourceManager.GetString("E90011", resourceCulture);
            }
        }
        
        public static string E90012 {
            get {
                return ResourceManager.GetString("E90012", resourceCulture);
            }
        }
        
        public static string E90013 {
            get {
                return ResourceManager.GetString("E90013", resourceCulture);
            }
        }
        
        public static string E90014 {
            get {
                return ResourceManager.GetString("E90014", resourceCulture);
            }
        }
        
        public static string E90015 {
            get {
                return ResourceManager.GetString("E90015", resourceCulture);
            }
        }
        
        public static string E90016 {
            get {
                return ResourceManager.GetString("E90016", resourceCulture);
            }
        }
        
        public static string E90017 {
            get {
                return ResourceManager.GetString("E90017", resourceCulture);
            }
        }
        
        public static string E90018 {
            get {
                return ResourceManager.GetString("E90018", resourceCulture);
            }
        }
        
        public static string E90019 {
            get {
                return ResourceManager.GetString("E90019", resourceCulture);
            }
        }
        
        public static string E90020 {
            get {
                return ResourceManager.GetString("E90020", resourceCulture);
            }
        }
        
        public static string E90021 {
            get {
                return ResourceManager.GetString("E90021", resourceCulture);
            }
        }
        
        public static string E90022 {
            get {
                return ResourceManager.GetString("E90022", resourceCulture);
            }
        }
        
        public static string E90023 {
            get {
                return ResourceManager.GetString("E90023", resourceCulture);
            }
        }
        
        public static string E90024 {
            get {
                return ResourceManager.GetString("E90024", resourceCulture);
            }
        }
        
        public static string E90025 {
            get {
                return ResourceManager.GetString("E90025", resourceCulture);
            }
        }
        
        public static string E90026 {
            get {
                return ResourceManager.GetString("E90026", resourceCulture);
            }
        }
        
        public static string E91001 {
            get {
                return ResourceManager.GetString("E91001", resourceCulture);
            }
        }
        
        public static string E91002 {
            get {
                return ResourceManager.GetString("E91002", resourceCulture);
            }
        }
        
        public static string E91003 {
            get {
                return ResourceManager.GetString("E91003", resourceCulture);
            }
        }
        
        public static string E91004 {
            get {
                return ResourceManager.GetString("E91004", resourceCulture);
            }
        }
        
        public static string E91005 {
            get {
                return ResourceManager.GetString("E91005", resourceCulture);
            }
        }
        
        public static string E91006 {
            get {
                return ResourceManager.GetString("E91006", resourceCulture);
            }
        }
        
        public static string E91007 {
            get {
                return ResourceManager.GetString("E91007", resourceCulture);
            }
        }
        
        public static string E91008 {
            get {
                return ResourceManager.GetString("E91008", resourceCulture);
            }
        }
        
        public static string E91009 {
            get {
                return ResourceManager.GetString("E91009", resourceCulture);
            }
        }
        
        public static string E91010 {
            get {
                return ResourceManager.GetString("E91010", resourceCulture);
            }
        }
        
        public static string E91011 {
            get {
                return ResourceManager.GetString("E91011", resourceCulture);
            }
        }
        
        public static string E91012 {
            get {
                return ResourceManager.GetString("E91012", resourceCulture);
            }
        }
        
        public static string E91013 {
            get {
                return ResourceManager.GetString("E91013", resourceCulture);
            }
        }
        
        public static string E91014 {
            get {
                return ResourceManager.GetString("E91014", resourceCulture);
            }
        }
        
        public static string E91015 {
            get {
                return ResourceManager.GetString("E91015", resourceCulture);
            }
        }
        
        public static string E91016 {
            get {
                return ResourceManager.GetString("E91016", resourceCulture);
            }
        }
        
        public static string E91017 {
            get {
                return ResourceManager.GetString("E91017", resourceCulture);
            }
        }
        
        public static string E91018 {
            get {
                return ResourceManager.GetString("E91018", resourceCulture);
            }
        }
        
        public static string E91019 {
            get {
                return ResourceManager.GetString("E91019", resourceCulture);
            }
        }
        
        public static string E91020 {
            get {
                return ResourceManager.GetString("E91020", resourceCulture);
            }
        }
        
        public static string E91021 {
            get {
                return ResourceManager.GetString("E91021", resourceCulture);
            }
        }
        
        public static string E91022 {
            get {
                return ResourceManager.GetString("E91022", resourceCulture);
            }
        }
        
        public static string E91023 {
            get {
                return ResourceManager.GetString("E91023", resourceCulture);
            }
        }
        
        public static string E91024 {
            get {
                return ResourceManager.GetString("E91024", resourceCulture);
            }
        }
        
        public static string E91025 {
            get {
                return ResourceManager.GetString("E91025", resourceCulture);
            }
        }
        
        public static string E91026 {
            get {
                return ResourceManager.GetString("E91026", resourceCulture);
            }
        }
        
        public static string E91027 {
            get {
                return ResourceManager.GetString("E91027", resourceCulture);
            }
        }
        
        public static string E91028 {
            get {
                return ResourceManager.GetString("E91028", resourceCulture);
            }
        }
        
        public static string E91029 {
            get {
                return ResourceManager.GetString("E91029", resourceCulture);
            }
        }
        
        public static string E91030 {
            get {
                return ResourceManager.GetString("E91030", resourceCulture);
            }
        }
        
        public static string E91031 {
            get {
                return ResourceManager.GetString("E91031", resourceCulture);
            }
        }
        
        public static string E91032 {
            get {
                return ResourceManager.GetString("E91032", resourceCulture);
            }
        }
        
        public static string E91033 {
            get {
                return ResourceManager.GetString("E91033", resourceCulture);
            }
        }
        
        public static string E91034 {
            get {
                return ResourceManager.GetString("E91034", resourceCulture);
            }
        }
        
        public static string E99001 {
            get {
                return ResourceManager.GetString("E99001", resourceCulture);
            }
        }
        
        public static string E99002 {
            get {
                return ResourceManager.GetString("E99002", resourceCulture);
            }
        }
        
        public static string E99003 {
            get {
                return ResourceManager.GetString("E99003", resourceCulture);
            }
        }
        
        public static string E99004 {
            get {
                return ResourceManager.GetString("E99004", resourceCulture);
            }
        }
        
        public static string E99005 {
            get {
                return ResourceManager.GetString("E99005", resourceCulture);
            }
        }
        
        public static string E99006 {
            get {
                return ResourceManager.GetString("E99006", resourceCulture);
            }
        }
        
        public static string E99007 {
            get {
                return ResourceManager.GetString("E99007", resourceCulture);
            }
        }
        
        public static string E99008 {
            get {
                return ResourceManager.GetString("E99008", resourceCulture);
            }
        }
        
        public static string E99009 {
            get {
                return ResourceManager.GetString("E99009", resourceCulture);
            }
        }
        
        public static string E99010 {
            get {
                return ResourceManager.GetString("E99010", resourceCulture);
            }
        }
        
        public static string E99011 {
            get {
                return ResourceManager.GetString("E99011", resourceCulture);
            }
        }
        
        public static string E99012 {
            get {
                return ResourceManager.GetString("E99012", resourceCulture);
            }
        }
        
        public static string E99013 {
            get {
                return ResourceManager.GetString("E99013", resourceCulture);
            }
        }
        
        public static string E99014 {
            get {
                return ResourceManager.GetString("E99014", resourceCulture);
            }
        }
        
        public static string E99015 {
            get {
                return ResourceManager.GetString("E99015", resourceCulture);
            }
        }
        
        public static string E99016 {
            get {
                return ResourceManager.GetString("E99016", resourceCulture);
            }
        }
        
        public static string E99017 {
            get {
                return ResourceManager.GetString("E99017", resourceCulture);
            }
        }
        
        public static string E99018 {
            get {
                return ResourceManager.GetString("E99018", resourceCulture);
            }
        }
        
        public static string E99019 {
            get {
                return ResourceManager.GetString("E99019", resourceCulture);
            }
        }
        
        public static string E99020 {
            get {
                return ResourceManager.GetString("E99020", resourceCulture);
            }
        }
        
        public static string E99021 {
            get {
                return ResourceManager.GetString("E99021", resourceCulture);
            }
        }
        
        public static string E99022 {
            get {
                return ResourceManager.GetString("E99022", resourceCulture);
            }
        }
        
        public static string E99023 {
            get {
                return ResourceManager.GetString("E99023", resourceCulture);
            }
        }
        
        public static string E99024 {
            get {
                return ResourceManager.GetString("E99024", resourceCulture);
            }
        }
        
        public static string E99025 {
            get {
                return ResourceManager.GetString("E99025", resourceCulture);
            }
        }
        
        public static string E99026 {
            get {
                return ResourceManager.GetString("E99026", resourceCulture);
            }
        }
        
        public static string E99027 {
            get {
                return ResourceManager.GetString("E99027", resourceCulture);
            }
        }
        
        public static string E99028 {
            get {
                return ResourceManager.GetString("E99028", resourceCulture);
            }
        }
        
        public static string E99029 {
            get {
                return ResourceManager.GetString("E99029", resourceCulture);
            }
        }
        
        public static string E99030 {
            get {
                return ResourceManager.GetString("E99030", resourceCulture);
            }
        }
        
        public static string E99031 {
            get {
                return ResourceManager.GetString("E99031", resourceCulture);
            }
        }
        
        public static string E99032 {
            get {
                return ResourceManager.GetString("E99032", resourceCulture);
            }
        }
        
        public static string E99101 {
            get {
                return ResourceManager.GetString("E99101", resourceCulture);
            }
        }
        
        public static string E99102 {
            get {
                return ResourceManager.GetString("E99102", resourceCulture);
            }
        }
        
        public static string E99103 {
            get {
                return ResourceManager.GetString("E99103", resourceCulture);
            }
        }
    }
}
