/*
 * Lists the kinds of robot variable, such as registers, flags and inputs, that can be addressed.
 */
namespace Sydano.Communication.Robot
{
  public enum FRCVarType
  {
    NumericReg ,
    Flag, 
    Alarm, 
    SystemVar, 
    DigitalInput, 
    DigitalOutput, 
    OperatorPanelInput,
    OperatorPanelOutput
  }
}
