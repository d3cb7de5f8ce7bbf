#pragma warning disable 1591

namespace TimeTraveller.TT {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TimeTravellerWCFServiceClient : System.ServiceModel.ClientBase<ITimeTravellerWCFService>, ITimeTravellerWCFService {
        public TimeTravellerWCFServiceClient() {
        }

        public TimeTravellerWCFServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public TimeTravellerWCFServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public TimeTravellerWCFServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public TimeTravellerWCFServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.DateTime get_time_of_last_TZ_check() {
            return base.Channel.get_time_of_last_TZ_check();
        }
        
        public bool get_last_check_said_we_are_online() {
            return base.Channel.get_last_check_said_we_are_online();
        }
        
        public string get_current_TZ() {
            return base.Channel.get_current_TZ();
        }
        
        public string get_current_Country() {
            return base.Channel.get_current_Country();
        }
        
        public string get_current_City() {
            return base.Channel.get_current_City();
        }
        
        public string get_current_Region() {
            return base.Channel.get_current_Region();
        }
        
        public void set_fake_next_location(string fake_location) {
            base.Channel.set_fake_next_location(fake_location);
        }
        
        public void enable_disable_updates(bool enable) {
            base.Channel.enable_disable_updates(enable);
        }
        
        public int get_Licensestate() {
            return base.Channel.get_Licensestate();
        }
        
        public void save_licensedata(string ID, string Code, string Init, string Activationcode, string LicensedUntil, bool Warned_about_5_days_left) {
            base.Channel.save_licensedata(ID, Code, Init, Activationcode, LicensedUntil, Warned_about_5_days_left);
        }
        
        public void load_licensedata() {
            base.Channel.load_licensedata();
        }
        
        public string get_licensedata_ID() {
            return base.Channel.get_licensedata_ID();
        }
        
        public string get_licensedata_Code() {
            return base.Channel.get_licensedata_Code();
        }
        
        public string get_licensedata_Init() {
            return base.Channel.get_licensedata_Init();
        }
        
        public string get_licensedata_Activationcode() {
            return base.Channel.get_licensedata_Activationcode();
        }
        
        public string get_licensedata_LicensedUntil() {
            return base.Channel.get_licensedata_LicensedUntil();
        }
        
        public bool get_licensedata_Warned_about_5_days_left() {
            return base.Channel.get_licensedata_Warned_about_5_days_left();
        }
    }
}
#pragma warning restore 1591
