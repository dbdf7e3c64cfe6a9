namespace Melralia.Quamevel.Print.Extension.QrSend_Real {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void wsSendRecoImageCompletedEventHandler(object sender, wsSendRecoImageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void wsSendRecoImageQuamevelCompletedEventHandler(object sender, wsSendRecoImageQuamevelCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void wsSendRecoImageSmartACloudCompletedEventHandler(object sender, wsSendRecoImageSmartACloudCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void wsResultQuamevelCompletedEventHandler(object sender, wsResultQuamevelCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void wsResultMonthQuamevelCompletedEventHandler(object sender, wsResultMonthQuamevelCompletedEventArgs e);
}
