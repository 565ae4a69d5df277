/*
 * Load standard model that extends ICalModel with impedance, resistance, capacitance, inductance
 * and length terms, with change events and a clone returned through an out parameter.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILoadModel : ICalModel
    {
        double LineImped { get; set; }
        double Resistance { get; set; }
        double Capacitance { get; set; }
        double Capacitance1 { get; set; }
        double Capacitance2 { get; set; }
        double Capacitance3 { get; set; }
        double Inductance0 { get; set; }
        double Inductance1 { get; set; }
        double Inductance2 { get; set; }
        double Inductance3 { get; set; }
        double Length1 { get; set; }
        double Length2 { get; set; }
        double Length3 { get; set; }
        void CreateMemberwiseClone(out ILoadModel loadModel);
        /// <summary>
        /// Events for the numbered terms carry the value and two ints; impedance and resistance
        /// events carry the value and one int.
        /// </summary>
        event System.EventHandler<ThreeParamEventArgs<double, int, int>> CapacitanceChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<double, int, int>> InductanceChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<double, int, int>> LengthChangeEvent;
        event System.EventHandler<TwoParamEventArgs<double, int>> ImpedanceChangeEvent;
        event System.EventHandler<TwoParamEventArgs<double, int>> ResistanceChangeEvent;
    }
}
