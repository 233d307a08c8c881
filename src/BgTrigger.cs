/*
 * Holds eighty global on/off flags in static fields and clears them when the component starts.
 * Because the fields are static, any script can read or set them through the class name without a
 * reference to an instance. They keep their values for the whole run, across scene loads, until a
 * Start of this component runs again. Update does no work.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BgTrigger : MonoBehaviour {

	/// <summary>
	/// Each flag is false by C# default before any code runs, and the class has no setter, so other
	/// scripts assign these fields directly. The numbering runs from 1 to 80 with no gaps and there
	/// is no array or indexer, so code that picks a flag must name its field.
	/// </summary>
	public static bool isBgTrigger1;
	public static bool isBgTrigger2;
	public static bool isBgTrigger3;
	public static bool isBgTrigger4;
	public static bool isBgTrigger5;
	public static bool isBgTrigger6;
	public static bool isBgTrigger7;
	public static bool isBgTrigger8;
	public static bool isBgTrigger9;
	public static bool isBgTrigger10;
	public static bool isBgTrigger11;
	public static bool isBgTrigger12;
	public static bool isBgTrigger13;
	public static bool isBgTrigger14;
	public static bool isBgTrigger15;
	public static bool isBgTrigger16;
	public static bool isBgTrigger17;
	public static bool isBgTrigger18;
	public static bool isBgTrigger19;
	public static bool isBgTrigger20;
	public static bool isBgTrigger21;
	public static bool isBgTrigger22;
	public static bool isBgTrigger23;
	public static bool isBgTrigger24;
	public static bool isBgTrigger25;
	public static bool isBgTrigger26;
	public static bool isBgTrigger27;
	public static bool isBgTrigger28;
	public static bool isBgTrigger29;
	public static bool isBgTrigger30;
	public static bool isBgTrigger31;
	public static bool isBgTrigger32;
	public static bool isBgTrigger33;
	public static bool isBgTrigger34;
	public static bool isBgTrigger35;
	public static bool isBgTrigger36;
	public static bool isBgTrigger37;
	public static bool isBgTrigger38;
	public static bool isBgTrigger39;
	public static bool isBgTrigger40;
	public static bool isBgTrigger41;
	public static bool isBgTrigger42;
	public static bool isBgTrigger43;
	public static bool isBgTrigger44;
	public static bool isBgTrigger45;
	public static bool isBgTrigger46;
	public static bool isBgTrigger47;
	public static bool isBgTrigger48;
	public static bool isBgTrigger49;
	public static bool isBgTrigger50;
	public static bool isBgTrigger51;
	public static bool isBgTrigger52;
	public static bool isBgTrigger53;
	public static bool isBgTrigger54;
	public static bool isBgTrigger55;
	public static bool isBgTrigger56;
	public static bool isBgTrigger57;
	public static bool isBgTrigger58;
	public static bool isBgTrigger59;
	public static bool isBgTrigger60;
	public static bool isBgTrigger61;
	public static bool isBgTrigger62;
	public static bool isBgTrigger63;
	public static bool isBgTrigger64;
	public static bool isBgTrigger65;
	public static bool isBgTrigger66;
	public static bool isBgTrigger67;
	public static bool isBgTrigger68;
	public static bool isBgTrigger69;
	public static bool isBgTrigger70;
	public static bool isBgTrigger71;
	public static bool isBgTrigger72;
	public static bool isBgTrigger73;
	public static bool isBgTrigger74;
	public static bool isBgTrigger75;
	public static bool isBgTrigger76;
	public static bool isBgTrigger77;
	public static bool isBgTrigger78;
	public static bool isBgTrigger79;
	public static bool isBgTrigger80;


	/// <summary>
	/// Unity calls Start once per instance, when it is first enabled and before its first Update.
	/// It writes false to every flag, so a flag set true earlier in the run, for example in a
	/// previous scene, reads false again once a new instance starts. The reset is global. If two
	/// instances exist, the later Start clears flags set since the earlier one. Unity does not fix
	/// the order of Start calls between objects, so a flag set in another object's Start may be
	/// cleared afterwards.
	/// </summary>
	void Start () {

		// The eighty assignments do not depend on each other, so their order does not matter. A
		// new flag field must also be cleared here, or it keeps its value from earlier in the run.
		isBgTrigger1 = false;
		isBgTrigger2 = false;
		isBgTrigger3 = false;
		isBgTrigger4 = false;
		isBgTrigger5 = false;
		isBgTrigger6 = false;
		isBgTrigger7 = false;
		isBgTrigger8 = false;
		isBgTrigger9 = false;
		isBgTrigger10 = false;
		isBgTrigger11 = false;
		isBgTrigger12 = false;
		isBgTrigger13 = false;
		isBgTrigger14 = false;
		isBgTrigger15 = false;
		isBgTrigger16 = false;
		isBgTrigger17 = false;
		isBgTrigger18 = false;
		isBgTrigger19 = false;
		isBgTrigger20 = false;
		isBgTrigger21 = false;
		isBgTrigger22 = false;
		isBgTrigger23 = false;
		isBgTrigger24 = false;
		isBgTrigger25 = false;
		isBgTrigger26 = false;
		isBgTrigger27 = false;
		isBgTrigger28 = false;
		isBgTrigger29 = false;
		isBgTrigger30 = false;
		isBgTrigger31 = false;
		isBgTrigger32 = false;
		isBgTrigger33 = false;
		isBgTrigger34 = false;
		isBgTrigger35 = false;
		isBgTrigger36 = false;
		isBgTrigger37 = false;
		isBgTrigger38 = false;
		isBgTrigger39 = false;
		isBgTrigger40 = false;
		isBgTrigger41 = false;
		isBgTrigger42 = false;
		isBgTrigger43 = false;
		isBgTrigger44 = false;
		isBgTrigger45 = false;
		isBgTrigger46 = false;
		isBgTrigger47 = false;
		isBgTrigger48 = false;
		isBgTrigger49 = false;
		isBgTrigger50 = false;
		isBgTrigger51 = false;
		isBgTrigger52 = false;
		isBgTrigger53 = false;
		isBgTrigger54 = false;
		isBgTrigger55 = false;
		isBgTrigger56 = false;
		isBgTrigger57 = false;
		isBgTrigger58 = false;
		isBgTrigger59 = false;
		isBgTrigger60 = false;
		isBgTrigger61 = false;
		isBgTrigger62 = false;
		isBgTrigger63 = false;
		isBgTrigger64 = false;
		isBgTrigger65 = false;
		isBgTrigger66 = false;
		isBgTrigger67 = false;
		isBgTrigger68 = false;
		isBgTrigger69 = false;
		isBgTrigger70 = false;
		isBgTrigger71 = false;
		isBgTrigger72 = false;
		isBgTrigger73 = false;
		isBgTrigger74 = false;
		isBgTrigger75 = false;
		isBgTrigger76 = false;
		isBgTrigger77 = false;
		isBgTrigger78 = false;
		isBgTrigger79 = false;
		isBgTrigger80 = false;
	}
	
	/// <summary>
	/// Update is empty, so nothing here changes a flag from frame to frame. After Start, the flags
	/// change only when other code assigns them.
	/// </summary>
	void Update () {
	
	}
	
	}
