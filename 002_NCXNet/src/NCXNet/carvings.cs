/*
 * Defines the machining work types and the elements that hold them. Each work class derives from
 * CWork: its constructor passes one WorkType value to the base, and its getters read values by
 * position from the base's parameter array. Each slot must hold a boxed double, or the (double)
 * cast throws InvalidCastException. Macro and BugElement derive from BarElement instead, so
 * NCXNetBar.addBarElem can take them. Macro groups CWork items with placement values, and
 * FreeMilling keeps an ordered contour of FreeMillingElement points.
 */
using System;
using System.Collections.Generic;
namespace NCXNet{class Drill:CWork{public double getDiameter(){return(double)getArrParam().GetValue(0);}
/// <summary>
/// The DRILL value is boxed as System.Enum and handed to the CWork constructor; every work class
/// below follows the same pattern with its own value.
/// </summary>
public Drill():base((System.Enum)WorkType.workType.DRILL){}}class CirclePocket:CWork{
public double getDiameter(){return(double)getArrParam().GetValue(0);}
/// <summary>
/// Diameter is parameter slot 0, as for Drill.
/// </summary>
public CirclePocket():base((System.Enum)WorkType.workType.CIRCLE_POCKET){}}class Macro:BarElement{private System.Collections.Generic.List<CWork>m_workList;private String m_strMacroIdent;private System.Enum m_type;private String m_strParent;private double m_nX1;private double m_nY1;private double m_nHeight1;private Int32 m_nSide;private Int32 m_nXMirror;public void addWorkElem(CWork work){m_workList.Add(work);}
public void setMacroIdent(String macroIdent){this.m_strMacroIdent=macroIdent;}
public String getMacroIdent(){return this.m_strMacroIdent;}
public void setParent(String parent){this.m_strParent=parent;}
public String getParent(){return this.m_strParent;}
public void setX1(double X1){this.m_nX1=X1;}
public double getX1(){return this.m_nX1;}
public void setY1(double Y1){this.m_nY1=Y1;}
public double getY1(){return this.m_nY1;}
public void setHeight1(double height1){this.m_nHeight1=height1;}
public double getHeight1(){return this.m_nHeight1;}
public void setXMirror(Int32 xMirror){this.m_nXMirror=xMirror;}
public Int32 getXMirror(){return this.m_nXMirror;}
/// <summary>
/// setSide accepts only 1 through 7. For example, 0 or 8 returns false and keeps the earlier side;
/// U1 marshals the result as one byte.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public System.Boolean setSide(Int32 side){if(side>=1&&side<=7){this.m_nSide=side;return true;}else{return false;}}
public Int32 getSide(){return this.m_nSide;}
public System.Enum getWorkType(){return this.m_type;}
/// <summary>
/// Returns the live list, so changes made by a caller change this macro's work items.
/// </summary>
public System.Collections.Generic.List<CWork>getWorkList(){return m_workList;}
/// <summary>
/// The parent defaults to "STRUCT 0"; X1 and the mirror flag start at 0, while Y1 and Height1 stay
/// at the default 0.0. The work type set first is overwritten at once; it is always MACRO.
/// </summary>
public Macro():base(){this.m_type=WorkType.workType.DRILL;this.m_type=WorkType.workType.MACRO;this.m_workList=new System.Collections.Generic.List<CWork>();this.m_nX1=0;this.m_nXMirror=0;this.m_strParent=NCXVariablen.WORK_PARENT_STRUCT0;}}class Longhole:CWork{public double getLength(){return(double)getArrParam().GetValue(0);}
/// <summary>
/// Longhole reads length from slot 0 and width from slot 1.
/// </summary>
public double getWidth(){return(double)getArrParam().GetValue(1);}
public Longhole():base((System.Enum)WorkType.workType.LONGHOLE){}}class Tap:CWork{public double getDiameter(){return(double)getArrParam().GetValue(0);}
/// <summary>
/// Slot 3 is read as a flag: values of 0.9 or more count as true, so 1.0 gives true and 0.5 gives
/// false.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public System.Boolean getCoreHoleActiv(){double value=(double)getArrParam().GetValue(3);if(value>=0.9){return true;}else{return false;}}
/// <summary>
/// Tap hole diameter is parameter slot 2.
/// </summary>
public double getTapHoleDiameter(){return(double)getArrParam().GetValue(2);}
/// <summary>
/// Slot 4 uses the same 0.9 threshold as the core hole flag.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public System.Boolean getDeadEndCoreHole(){double value=(double)getArrParam().GetValue(4);if(value>=0.9){return true;}else{return false;}}
public Tap():base((System.Enum)WorkType.workType.TAP){}}
/// <summary>
/// Countersink reads diameter from slot 0, angle from slot 1 and depth from slot 3; slot 2 is not
/// read here.
/// </summary>
class Countersink:CWork{public double getDiameter(){return(double)getArrParam().GetValue(0);}
public double getAngle(){return(double)getArrParam().GetValue(1);}
public double getCSDepth(){return(double)getArrParam().GetValue(3);}
/// <summary>
/// Sawcut reads slots 0 to 3 in order: direction, depth, depth correction and width.
/// </summary>
public Countersink():base((System.Enum)WorkType.workType.COUNTER_SINK){}}class Sawcut:CWork{public double getCutDirection(){return(double)getArrParam().GetValue(0);}
public double getCutDepth(){return(double)getArrParam().GetValue(1);}
public double getCutDepthCorrection(){return(double)getArrParam().GetValue(2);}
public double getCutWidth(){return(double)getArrParam().GetValue(3);}
public Sawcut():base((System.Enum)WorkType.workType.SAW_CUT){}}
/// <summary>
/// RectanglePocket reads length, width and corner radius from slots 0, 1 and 2.
/// </summary>
class RectanglePocket:CWork{public double getLength(){return(double)getArrParam().GetValue(0);}
public double getWidth(){return(double)getArrParam().GetValue(1);}
public double getCornerRadius(){return(double)getArrParam().GetValue(2);}
/// <summary>
/// Line reads width, offset and the length between centre points from slots 0, 1 and 2.
/// </summary>
public RectanglePocket():base((System.Enum)WorkType.workType.RECTANGLE_POCKET){}}class Line:CWork{public double getWidth(){return(double)getArrParam().GetValue(0);}
public double getOffset(){return(double)getArrParam().GetValue(1);}
public double getLengthBetweenCenterPoints(){return(double)getArrParam().GetValue(2);}
/// <summary>
/// Pairs an error text with the work element it concerns, so a problem can sit in a bar's element
/// list beside normal elements.
/// </summary>
public Line():base((System.Enum)WorkType.workType.LINE){}}class BugElement:BarElement{private String m_strErrorMessage;private CWork m_workElement;public void setErrorMessage(String message){m_strErrorMessage=message;}
public String getErrorMessage(){return m_strErrorMessage;}
public void setWorkElement(CWork work){this.m_workElement=work;}
public CWork getWorkElement(){return m_workElement;}
/// <summary>
/// The error message and the work element stay null until they are set.
/// </summary>
public BugElement(){}}public class FreeMillingElement{private double x;private double y;private double z;private double isArc;private double radius;public FreeMillingElement(double x,double y,double z,double isArc,double radius){this.x=x;this.y=y;this.z=z;this.isArc=isArc;this.radius=radius;}
/// <summary>
/// Defaults to a point at the origin with isArc and radius at 0.
/// </summary>
public FreeMillingElement(){x=0;y=0;z=0;isArc=0;radius=0;}
public double getX(){return this.x;}
public void setX(double x){this.x=x;}
public double getY(){return this.y;}
public void setY(double y){this.y=y;}
public double getZ(){return this.z;}
public void setZ(double z){this.z=z;}
public double getIsArc(){return this.isArc;}
public void setIsArc(double isArc){this.isArc=isArc;}
public double getRadius(){return this.radius;}
public void setRadius(double radius){this.radius=radius;}}
/// <summary>
/// The contour starts empty and unchained; points keep the order in which addVectorToContour adds
/// them.
/// </summary>
class FreeMilling:CWork{public FreeMilling():base((System.Enum)WorkType.workType.FREE_MILLING){m_bChained=false;m_freeMillingList=new List<FreeMillingElement>();}
public void addVectorToContour(FreeMillingElement vector){m_freeMillingList.Add(vector);}
/// <summary>
/// Returns the live list, not a copy.
/// </summary>
public List<FreeMillingElement> getMillingList(){return m_freeMillingList;}
/// <summary>
/// Width is slot 0 and mill side is slot 2; slot 1 is not read here.
/// </summary>
public double getWidth(){return(double)getArrParam().GetValue(0);}
public double getMillSide(){return(double)getArrParam().GetValue(2);}
private bool m_bChained=false;
/// <summary>
/// The bool is marshalled as one byte (U1).
/// </summary>
public void setChained([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool value)
{m_bChained=value;}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public bool getChained()
{return m_bChained;}
/// <summary>
/// Declared last but assigned in the constructor, so it is never null after construction.
/// </summary>
List<FreeMillingElement> m_freeMillingList;}}//end namespace NCXNet
