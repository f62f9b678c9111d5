namespace License
{
    /// <summary>
    /// abstarct application
    /// </summary>  
    public class Apka
    {
      protected AppName _app;
      protected AppVer _ver;
      protected AppComponent _module;
       /// <summary>
       /// ctor
       /// </summary>
       /// <param name="app"></param>
        public Apka(Apka app)
        {
            // Copies references only, so the new object shares the same name, version and module
            // instances as the source.
            this._app = app._app;
            this._ver = app._ver;
            this._module = app._module;
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="app"></param>
        /// <param name="ver"></param>
        public Apka(AppName app, AppVer ver)
        {
            this._app = app;
            this._ver = ver;
            // Without an explicit module the app counts as the full product; FullModule's empty
            // ToString keeps the module segment out of the registry path.
            this._module = new FullModule();
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="app"></param>
        /// <param name="ver"></param>
        /// <param name="module"></param>
        public Apka(AppName app, AppVer ver, AppComponent module)
        {
            this._app = app;
            this._ver = ver;
            this._module = module;
        }

        /// <summary>
        /// extract app
        /// </summary>
        /// <returns></returns>
        public AppName GetApp() { return _app; }
        /// <summary>
        /// extract version
        /// </summary>
        /// <returns></returns>
        public AppVer GetVersion() { return _ver; }
        /// <summary>
        /// extract module
        /// </summary>
        /// <returns></returns>
        public AppComponent GetModule() { return _module; }

        /// <summary>
        /// internal use
        /// </summary>
        /// <param name="appComponent"></param>
        internal void SetModule(AppComponent appComponent)
        {
            // Replaces the module of this object only; objects built from it earlier keep the
            // reference they copied.
            _module = appComponent;
        }


    }



}
