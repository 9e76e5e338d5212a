/*
 * Starts the desktop application: builds the model controller, the main form and its presenter,
 * runs one calculation, then hosts two register map modules, A and B, in panels on the form before
 * entering the message loop. The same UserInputs object feeds the form and each module's space
 * file and part. Application.Run blocks until the form closes.
 */
using System;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.Afm.Presenters;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.UI;
using Ad760x.Afm.UI.InputSignalVisualisation;
using Ad760x.Afm.UI.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.RegisterMapUi;
using System.Drawing;

namespace Ad760x.Afm
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once one exists.
            Application.SetCompatibleTextRenderingDefault(false);

            // UI Classes
            var userInputs = new UserInputs();
            var modelOutputs = new ModelOutputs();
            var partFactory = new PartFactory();
            // This one controller is shared by the presenter and both adapter controllers, so all
            // three act on the same model outputs.
            IModelController modelController = new ModelController(partFactory, modelOutputs);
            var inputSignalVisualisationCalculator = new InputSignalVisualisationCalculator();

                       
            var afmView = new AfmView(userInputs, inputSignalVisualisationCalculator);
            IAfmView view = afmView;
            var presenter = new AfmPresenter(afmView, modelController);
            // Runs a first calculation before the register maps are attached and the message loop
            // starts.
            view.RefreshAndCalculate();

            // Register Map UI Classes
            IAfmToRegMapAdapter adapterA = new AfmToRegMapAdapter();            
            var adapterControllerA = new AfmToRegisterMapAdapterController(view, modelController, adapterA);
            var registerMapA = new RegisterMapModule(adapterControllerA, userInputs.ConfigA.SpaceFile, "A", userInputs.ConfigA.Part);
            var registerMapAPanel = new UserControl
            {
                Margin = new Padding(0),
                BackColor = Color.WhiteSmoke,
                AutoScaleMode = AutoScaleMode.Inherit,
                AutoSize = false
            };
            // The panel is placed in the form's host panel and set to fill it before Setup
            // receives it.
            afmView.RegisterMapAPanel.Controls.Add(registerMapAPanel);
            registerMapAPanel.Dock = DockStyle.Fill;
            // Config A's space file, label and part are passed here as well as to the constructor.
            registerMapA.Setup(registerMapAPanel, userInputs.ConfigA.SpaceFile, "A", userInputs.ConfigA.Part);                      
            afmView.RegisterMapAModule = registerMapA;

            // Map B repeats map A's steps with its own adapter, config B and label B.
            IAfmToRegMapAdapter adapterB = new AfmToRegMapAdapter();            
            var adapterControllerB = new AfmToRegisterMapAdapterController(view, modelController, adapterB);
            var registerMapB = new RegisterMapModule(adapterControllerB, userInputs.ConfigB.SpaceFile, "B", userInputs.ConfigB.Part);
            var registerMapBPanel = new UserControl
            {
                Margin = new Padding(0),
                BackColor = Color.WhiteSmoke,
                AutoScaleMode = AutoScaleMode.Inherit,
                AutoSize = false
            };
            afmView.RegisterMapBPanel.Controls.Add(registerMapBPanel);
            registerMapBPanel.Dock = DockStyle.Fill;
            registerMapB.Setup(registerMapBPanel, userInputs.ConfigB.SpaceFile, "B", userInputs.ConfigB.Part);            
            afmView.RegisterMapBModule = registerMapB;

            // Run Application
            Application.Run(afmView);

        }
    }
}
