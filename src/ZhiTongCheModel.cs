/*
 * Data objects for a login reply: a code, a message and a nested Result of string identifiers and
 * tokens, plus hostname and CookieStr, which ZTCHelper fills before saving. Every property is a
 * plain get/set over a private field. Newtonsoft.Json uses these public property names as keys, so
 * renaming one changes the keys BinarySerialize writes and stops older files from filling that
 * property.
 */
using System;



namespace Common
{
    //登录 返回值模型
    [Serializable]
    public class ZhiTongCheModel
    {
        private int _code;
        private string _msg;
        private Result _result;
        private string _hostname;
        private string _CookieStr;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        /// <summary>
        /// Newtonsoft.Json writes null values by default, so a model saved by ZTCHelper stores
        /// result as null.
        /// </summary>
        public Result result
        {
            get { return _result; }
            set { _result = value; }
        }
        public string hostname
        {
            get { return _hostname; }
            set { _hostname = value; }
        }
        /// <summary>
        /// The only property ZTCHelper reads back after loading.
        /// </summary>
        public string CookieStr
        {
            get { return _CookieStr; }
            set { _CookieStr = value; }
        }
    }
    /// <summary>
    /// Its property names are the JSON keys inside result.
    /// </summary>
    [Serializable]
    public class Result
    {
        private string _operid; //旧版Cookie 的 OperID值
        private string _tbsellertype;//销售渠道名 
        private string _custid; //开通网商名ID
        private string _outsidenumid;//新版cookie 的客户ID
        private string _oldtoken;//旧版Cookie 的 OldToken
        private string _nickname;
        private string _token;
        private string _opername;  //店铺名；
        private string _logintype;



        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
        public string tbsellertype
        {
            get { return _tbsellertype; }
            set { _tbsellertype = value; }
        }
        public string custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
        public string outsidenumid
        {
            get { return _outsidenumid; }
            set { _outsidenumid = value; }
        }
        public string oldtoken
        {
            get { return _oldtoken; }
            set { _oldtoken = value; }
        }
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        public string opername
        {
            get { return _opername; }
            set { _opername = value; }
        }
        public string logintype
        {
            get { return _logintype; }
            set { _logintype = value; }
        }

    }
}
