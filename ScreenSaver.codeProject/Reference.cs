/*
 * Provides a SOAP-over-HTTP client for a remote service that reports polling periods, list-length
 * limits, a newsflash string and recent article, lounge and comment entries, along with the
 * classes and flag enums its replies are read into. Each remote operation has a blocking method
 * and a Begin/End pair, all funnelled through the base protocol's Invoke, BeginInvoke or EndInvoke
 * with the operation's name passed as a string. The XML serializer maps reply elements onto
 * ArticleBrief, MessageBrief, ForumType and StatusValues by field and member name. Warning 1591,
 * about public members without XML documentation, is turned off here and restored after the
 * namespace.
 */
#pragma warning disable 1591

namespace ScreenSaver.codeProject {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members, and DesignerCategory "code"
    /// keeps the class opening in the code editor rather than a component designer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LatestBriefSoap", Namespace="http://codeproject.com/webservices/")]
    public class LatestBrief : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the default endpoint. Url can be reassigned after construction, and each later call
        /// goes to whatever Url holds at that moment.
        /// </summary>
        public LatestBrief() {
            this.Url = "http://www.codeproject.com/webservices/latest.asmx";
        }
        
        /// <summary>
        /// The first argument becomes the SOAPAction header. Literal use with Wrapped style means
        /// the request body is one element named after the method, in RequestNamespace, holding one
        /// child per parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetArticleLatestUpdatePeriod", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetArticleLatestUpdatePeriod() {
            // Invoke looks up this method's attributes by the name string, so the string must
            // match a method on this class. A SOAP fault surfaces as a SoapException and a
            // transport failure as a WebException. The empty array means no parameters are sent.
            object[] results = this.Invoke("GetArticleLatestUpdatePeriod", new object[0]);
            // results[0] holds the deserialized return value, and the cast unboxes it to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns at once without waiting for the reply. The callback runs when the reply arrives,
        /// and asyncState comes back through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetArticleLatestUpdatePeriod(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetArticleLatestUpdatePeriod", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the call started by the matching Begin method finishes, and any
        /// fault from that call is thrown here. It must be given the IAsyncResult from
        /// BeginGetArticleLatestUpdatePeriod.
        /// </summary>
        public int EndGetArticleLatestUpdatePeriod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same pattern as the article period call: no parameters and an int reply, with a matching
        /// Begin/End pair below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetLoungeLatestUpdatePeriod", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLoungeLatestUpdatePeriod() {
            object[] results = this.Invoke("GetLoungeLatestUpdatePeriod", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLoungeLatestUpdatePeriod(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLoungeLatestUpdatePeriod", new object[0], callback, asyncState);
        }
        
        public int EndGetLoungeLatestUpdatePeriod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same pattern again, for the comment period value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetCommentLatestUpdatePeriod", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCommentLatestUpdatePeriod() {
            object[] results = this.Invoke("GetCommentLatestUpdatePeriod", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCommentLatestUpdatePeriod(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCommentLatestUpdatePeriod", new object[0], callback, asyncState);
        }
        
        public int EndGetCommentLatestUpdatePeriod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns an int limit from the service. Nothing in this class checks the count arguments
        /// of the list methods against it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetMaxArticleListLength", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxArticleListLength() {
            object[] results = this.Invoke("GetMaxArticleListLength", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMaxArticleListLength(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMaxArticleListLength", new object[0], callback, asyncState);
        }
        
        public int EndGetMaxArticleListLength(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same int-returning pattern, for the lounge list limit.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetMaxLoungeListLength", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxLoungeListLength() {
            object[] results = this.Invoke("GetMaxLoungeListLength", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMaxLoungeListLength(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMaxLoungeListLength", new object[0], callback, asyncState);
        }
        
        public int EndGetMaxLoungeListLength(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same int-returning pattern, for the comment list limit.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetMaxCommentListLength", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxCommentListLength() {
            object[] results = this.Invoke("GetMaxCommentListLength", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMaxCommentListLength(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMaxCommentListLength", new object[0], callback, asyncState);
        }
        
        public int EndGetMaxCommentListLength(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same call shape as the int operations, but the reply is cast to string instead of
        /// unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetNewsflash", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewsflash() {
            object[] results = this.Invoke("GetNewsflash", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetNewsflash(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewsflash", new object[0], callback, asyncState);
        }
        
        public string EndGetNewsflash(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The return attribute marks each array item element as non-nillable. The reply array is
        /// built from those items as ArticleBrief objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetLatestArticleBrief", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ArticleBrief[] GetLatestArticleBrief(int NumArticles) {
            // Under the Wrapped style the parameter name becomes the child element name, so
            // renaming NumArticles changes the message sent.
            object[] results = this.Invoke("GetLatestArticleBrief", new object[] {
                        NumArticles});
            return ((ArticleBrief[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetLatestArticleBrief(int NumArticles, System.AsyncCallback callback, object asyncState) {
            // The parameter is packed the same way as in the blocking call, so the two names must
            // stay in step.
            return this.BeginInvoke("GetLatestArticleBrief", new object[] {
                        NumArticles}, callback, asyncState);
        }
        
        public ArticleBrief[] EndGetLatestArticleBrief(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArticleBrief[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetLatestLoungeBrief", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MessageBrief[] GetLatestLoungeBrief(int NumMsgs) {
            // Sends NumMsgs as the single wrapped parameter, and reads back an array of
            // MessageBrief rather than ArticleBrief.
            object[] results = this.Invoke("GetLatestLoungeBrief", new object[] {
                        NumMsgs});
            return ((MessageBrief[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetLatestLoungeBrief(int NumMsgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLatestLoungeBrief", new object[] {
                        NumMsgs}, callback, asyncState);
        }
        
        public MessageBrief[] EndGetLatestLoungeBrief(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MessageBrief[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/GetLatestCommentsBrief", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MessageBrief[] GetLatestCommentsBrief(int NumMsgs) {
            // Uses the same MessageBrief element type as the lounge call; only the operation name
            // differs.
            object[] results = this.Invoke("GetLatestCommentsBrief", new object[] {
                        NumMsgs});
            return ((MessageBrief[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetLatestCommentsBrief(int NumMsgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLatestCommentsBrief", new object[] {
                        NumMsgs}, callback, asyncState);
        }
        
        public MessageBrief[] EndGetLatestCommentsBrief(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MessageBrief[])(results[0]));
        }
    }
    
    /// <summary>
    /// Plain data holder filled by the XML serializer. Each public field maps to a child element of
    /// the same name, and the implicit parameterless constructor lets the serializer create it. A
    /// field whose element is absent keeps its default: null for strings and DateTime.MinValue for
    /// dates.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://codeproject.com/webservices/")]
    public class ArticleBrief {
        
        public string URL;
        
        public string Title;
        
        public string Author;
        
        /// <summary>
        /// Read from an xsd:dateTime element. The time kind depends on how the serializer
        /// interprets any offset in the text.
        /// </summary>
        public System.DateTime Posted;
        
        public System.DateTime Updated;
        
        /// <summary>
        /// If the Status element is missing, this stays 0, which matches no named StatusValues
        /// member.
        /// </summary>
        public StatusValues Status;
        
        public string Description;
    }
    
    /// <summary>
    /// Shared by the lounge and comment list replies, and filled field by field from elements the
    /// same way ArticleBrief is.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://codeproject.com/webservices/")]
    public class MessageBrief {
        
        public string URL;
        
        public string Subject;
        
        public string Author;
        
        public System.DateTime Date;
        
        /// <summary>
        /// ThreadRoot and MsgsInThread arrive as independent elements. The class does not check
        /// them against each other.
        /// </summary>
        public bool ThreadRoot;
        
        public int MsgsInThread;
        
        /// <summary>
        /// Can hold a combination of ForumType flags, not only one member.
        /// </summary>
        public ForumType Type;
        
        public string MsgBoardName;
    }
    
    /// <summary>
    /// Every member is a distinct power of two starting at 1, so 0 has no name. MessageBoard
    /// combined with Article is 6, which the serializer writes as the space-separated names
    /// "MessageBoard Article".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://codeproject.com/webservices/")]
    [System.FlagsAttribute()]
    public enum ForumType {
        
        None = 1,
        
        MessageBoard = 2,
        
        Article = 4,
        
        Feature = 8,
        
        ThirdParty = 16,
        
        FreeForm = 32,
        
        /// <summary>
        /// All is its own bit, 64, not the union of the others. The union of None through FreeForm
        /// would be 63, so testing for All does not test for every other flag.
        /// </summary>
        All = 64,
    }
    
    /// <summary>
    /// Same flag layout as ForumType, with no member for 0. For example, New combined with Updated
    /// is 4 plus 8, which is 12.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://codeproject.com/webservices/")]
    [System.FlagsAttribute()]
    public enum StatusValues {
        
        Unknown = 1,
        
        Available = 2,
        
        New = 4,
        
        Updated = 8,
        
        Moved = 16,
        
        Unavailable = 32,
    }
}

#pragma warning restore 1591
