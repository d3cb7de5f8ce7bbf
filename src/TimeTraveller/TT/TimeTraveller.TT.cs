#pragma warning disable 1591

namespace TimeTraveller.TT {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="MiraDor.ServiceModel.TimeTraveller", ConfigurationName="TT.ITimeTravellerWCFService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITimeTravellerWCFService {
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_time_of_la" +
            "st_TZ_check", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_time_of_last" +
            "_TZ_checkResponse")]
        System.DateTime get_time_of_last_TZ_check();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_last_check_s" +
            "aid_we_are_online", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_last_check_said" +
            "_we_are_onlineResponse")]
        bool get_last_check_said_we_are_online();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_TZ", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_TZResponse")]
        string get_current_TZ();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_Cou" +
            "ntry", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_CountryRes" +
            "ponse")]
        string get_current_Country();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_Cit" +
            "y", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_CityResponse" +
            "")]
        string get_current_City();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_Reg" +
            "ion", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_current_RegionRespo" +
            "nse")]
        string get_current_Region();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/set_fake_next_l" +
            "ocation", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/set_fake_next_locatio" +
            "nResponse")]
        void set_fake_next_location(string fake_location);
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/enable_disable_u" +
            "pdates", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/enable_disable_updates" +
            "Response")]
        void enable_disable_updates(bool enable);
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_Licensestat" +
            "e", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_LicensestateResponse" +
            "")]
        int get_Licensestate();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/save_licensedat" +
            "a", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/save_licensedataResponse" +
            "")]
        void save_licensedata(string ID, string Code, string Init, string Activationcode, string LicensedUntil, bool Warned_about_5_days_left);
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/load_licensedat" +
            "a", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/load_licensedataResponse" +
            "")]
        void load_licensedata();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_" +
            "ID", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_IDRespons" +
            "e")]
        string get_licensedata_ID();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata" +
            "_Code", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_CodeRe" +
            "sponse")]
        string get_licensedata_Code();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata" +
            "_Init", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_InitRe" +
            "sponse")]
        string get_licensedata_Init();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata" +
            "_Activationcode", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_" +
            "ActivationcodeResponse")]
        string get_licensedata_Activationcode();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata" +
            "_LicensedUntil", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_" +
            "LicensedUntilResponse")]
        string get_licensedata_LicensedUntil();
        
        [System.ServiceModel.OperationContractAttribute(Action="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata" +
            "_Warned_about_5_days_left", ReplyAction="MiraDor.ServiceModel.TimeTraveller/ITimeTravellerWCFService/get_licensedata_" +
            "Warned_about_5_days_leftResponse")]
        bool get_licensedata_Warned_about_5_days_left();
    }
}

#pragma warning restore 1591
