/*
 * Lays out 80 background segments end to end along the world z axis. During play it moves them
 * forward one at a time so the strip keeps extending ahead. Start places element i of the BG array
 * at z = i * 137, which builds one continuous run from 0 to 10823. Each FixedUpdate then reads 80
 * static boolean flags on BgTrigger in a fixed order. Every set flag snaps one segment to the spot
 * 137 beyond the segment before it in array order, and BG[0] follows BG[79], so the array works as
 * a ring. The flags are read here and never written, so whatever sets and clears them decides when
 * each segment moves.
 */
using UnityEngine;

/// <summary>
/// The segments' place in the array, not their names, decides which one follows which. The spacing
/// of 137 is written out in 79 placements in Start and 80 moves in FixedUpdate, so changing the
/// spacing means changing every one of those uses.
/// </summary>
public class InfiniteBG : MonoBehaviour
{

    /// <summary>
    /// Must hold at least 80 assigned objects, because Start and FixedUpdate index 0 through 79
    /// directly. A shorter array throws IndexOutOfRangeException, and an unassigned slot throws
    /// when its transform is read. Elements past index 79 are never touched. Array order is the
    /// ring order: element i is placed after element i - 1, and element 0 after element 79.
    /// </summary>
    public GameObject[] BG;

    // Use this for initialization
    void Start()
    {
        //배경 생성
        BG[0].transform.position = new Vector3(0f, 0f, 0);
        // Each segment sits 137 units further along z than the one before it, with x and y at zero
        // in world space. For example, BG[1] goes to 137, BG[2] to 274 and BG[10] to 1370. Because
        // the position is set in world coordinates, a parent's transform does not change these
        // values.
        BG[1].transform.position = new Vector3(0f, 0f, 1 * 137);
        BG[2].transform.position = new Vector3(0f, 0f, 2 * 137);
        BG[3].transform.position = new Vector3(0f, 0f, 3 * 137);
        BG[4].transform.position = new Vector3(0f, 0f, 4 * 137);
        BG[5].transform.position = new Vector3(0f, 0f, 5 * 137);
        BG[6].transform.position = new Vector3(0f, 0f, 6 * 137);
        BG[7].transform.position = new Vector3(0f, 0f, 7 * 137);
        BG[8].transform.position = new Vector3(0f, 0f, 8 * 137);
        BG[9].transform.position = new Vector3(0f, 0f, 9 * 137);
        BG[10].transform.position = new Vector3(0f, 0f, 10 * 137);
        BG[11].transform.position = new Vector3(0f, 0f, 11 * 137);
        // From here on the integer literals 0 convert implicitly to float, so these placements set
        // the same x and y as the float ones above. Only z differs from line to line.
        BG[12].transform.position = new Vector3(0, 0, 12 * 137);
        BG[13].transform.position = new Vector3(0, 0, 13 * 137);
        BG[14].transform.position = new Vector3(0, 0, 14 * 137);
        BG[15].transform.position = new Vector3(0, 0, 15 * 137);
        BG[16].transform.position = new Vector3(0, 0, 16 * 137);
        BG[17].transform.position = new Vector3(0, 0, 17 * 137);
        BG[18].transform.position = new Vector3(0, 0, 18 * 137);
        BG[19].transform.position = new Vector3(0, 0, 19 * 137);
        BG[20].transform.position = new Vector3(0, 0, 20 * 137);
        BG[21].transform.position = new Vector3(0, 0, 21 * 137);
        BG[22].transform.position = new Vector3(0, 0, 22 * 137);
        BG[23].transform.position = new Vector3(0, 0, 23 * 137);
        BG[24].transform.position = new Vector3(0, 0, 24 * 137);
        BG[25].transform.position = new Vector3(0, 0, 25 * 137);
        BG[26].transform.position = new Vector3(0, 0, 26 * 137);
        BG[27].transform.position = new Vector3(0, 0, 27 * 137);
        BG[28].transform.position = new Vector3(0, 0, 28 * 137);
        BG[29].transform.position = new Vector3(0, 0, 29 * 137);
        BG[30].transform.position = new Vector3(0, 0, 30 * 137);
        BG[31].transform.position = new Vector3(0, 0, 31 * 137);
        BG[32].transform.position = new Vector3(0, 0, 32 * 137);
        BG[33].transform.position = new Vector3(0, 0, 33 * 137);
        BG[34].transform.position = new Vector3(0, 0, 34 * 137);
        BG[35].transform.position = new Vector3(0, 0, 35 * 137);
        BG[36].transform.position = new Vector3(0, 0, 36 * 137);
        BG[37].transform.position = new Vector3(0, 0, 37 * 137);
        BG[38].transform.position = new Vector3(0, 0, 38 * 137);
        BG[39].transform.position = new Vector3(0, 0, 39 * 137);
        BG[40].transform.position = new Vector3(0, 0, 40 * 137);
        BG[41].transform.position = new Vector3(0, 0, 41 * 137);
        BG[42].transform.position = new Vector3(0, 0, 42 * 137);
        BG[43].transform.position = new Vector3(0, 0, 43 * 137);
        BG[44].transform.position = new Vector3(0, 0, 44 * 137);
        BG[45].transform.position = new Vector3(0, 0, 45 * 137);
        BG[46].transform.position = new Vector3(0, 0, 46 * 137);
        BG[47].transform.position = new Vector3(0, 0, 47 * 137);
        BG[48].transform.position = new Vector3(0, 0, 48 * 137);
        BG[49].transform.position = new Vector3(0, 0, 49 * 137);
        BG[50].transform.position = new Vector3(0, 0, 50 * 137);
        BG[51].transform.position = new Vector3(0, 0, 51 * 137);
        BG[52].transform.position = new Vector3(0, 0, 52 * 137);
        BG[53].transform.position = new Vector3(0, 0, 53 * 137);
        BG[54].transform.position = new Vector3(0, 0, 54 * 137);
        BG[55].transform.position = new Vector3(0, 0, 55 * 137);
        BG[56].transform.position = new Vector3(0, 0, 56 * 137);
        BG[57].transform.position = new Vector3(0, 0, 57 * 137);
        BG[58].transform.position = new Vector3(0, 0, 58 * 137);
        BG[59].transform.position = new Vector3(0, 0, 59 * 137);
        BG[60].transform.position = new Vector3(0, 0, 60 * 137);
        BG[61].transform.position = new Vector3(0, 0, 61 * 137);
        BG[62].transform.position = new Vector3(0, 0, 62 * 137);
        BG[63].transform.position = new Vector3(0, 0, 63 * 137);
        BG[64].transform.position = new Vector3(0, 0, 64 * 137);
        BG[65].transform.position = new Vector3(0, 0, 65 * 137);
        BG[66].transform.position = new Vector3(0, 0, 66 * 137);
        BG[67].transform.position = new Vector3(0, 0, 67 * 137);
        BG[68].transform.position = new Vector3(0, 0, 68 * 137);
        BG[69].transform.position = new Vector3(0, 0, 69 * 137);
        BG[70].transform.position = new Vector3(0, 0, 70 * 137);
        BG[71].transform.position = new Vector3(0, 0, 71 * 137);
        BG[72].transform.position = new Vector3(0, 0, 72 * 137);
        BG[73].transform.position = new Vector3(0, 0, 73 * 137);
        BG[74].transform.position = new Vector3(0, 0, 74 * 137);
        BG[75].transform.position = new Vector3(0, 0, 75 * 137);
        BG[76].transform.position = new Vector3(0, 0, 76 * 137);
        BG[77].transform.position = new Vector3(0, 0, 77 * 137);
        BG[78].transform.position = new Vector3(0, 0, 78 * 137);
        // The last segment lands at 79 * 137 = 10823, the far end of the first run. The wrap move
        // for BG[0] starts from this z, so until BG[0] moves, the strip covers 0 to 10823 with 80
        // evenly spaced segments.
        BG[79].transform.position = new Vector3(0, 0, 79 * 137);

    }

    /// <summary>
    /// Runs once per physics step and makes one pass over all 80 flags in the order written. A set
    /// flag re-places its segment on every step it stays set. The new position is always computed
    /// from the predecessor's current position, so the segment follows its predecessor instead of
    /// adding up offsets. A cleared flag leaves its segment wherever it was last put.
    /// </summary>
    void FixedUpdate()
    {
        // Flag N moves BG[N - 2] to sit behind BG[N - 3], with indices wrapping modulo 80. So flag
        // 2 moves BG[0] behind BG[79], and flag 1, checked last, moves BG[79] behind BG[78]. This
        // block is the wrap point that carries the first segment past the end of the first run.
        if (BgTrigger.isBgTrigger2)
        {
            // Mathf.Lerp clamps its third argument to the range 0 to 1, and Time.time counts
            // seconds since the game started, so the new z is predecessor.z + 137 * min(Time.time,
            // 1). At Time.time = 0.25, with BG[79] at 10823, this gives 10857.25; from one second
            // on it is exactly 10960. The x and y are copied from the predecessor, so any sideways
            // offset on it carries over.
            BG[0].transform.position =
                new Vector3(BG[79].transform.position.x, BG[79].transform.position.y, Mathf.Lerp(BG[79].transform.position.z, BG[79].transform.position.z + 137, Time.time));

        }
        // BG[0] was already updated earlier in this same step, so BG[1] is placed relative to
        // BG[0]'s new position. If flags 2 and 3 are both set and Time.time is at least 1, BG[0]
        // goes to 10960 and BG[1] to 11097 in one step.
        if (BgTrigger.isBgTrigger3)
        {
            BG[1].transform.position =
                new Vector3(BG[0].transform.position.x, BG[0].transform.position.y, Mathf.Lerp(BG[0].transform.position.z, BG[0].transform.position.z + 137, Time.time));

        }
        // Continuing that chain, BG[2] follows BG[1] to 11234. Each block reads only the segment
        // one index lower. When consecutive flags are set together, the update therefore cascades
        // forward through the array in a single pass.
        if (BgTrigger.isBgTrigger4)
        {
            BG[2].transform.position =
                new Vector3(BG[1].transform.position.x, BG[1].transform.position.y, Mathf.Lerp(BG[1].transform.position.z, BG[1].transform.position.z + 137, Time.time));

        }
        // The blocks differ only in their indices: flag N, target N - 2, predecessor N - 3.
        // Keeping that offset when adding or reordering blocks is what keeps each segment attached
        // to the one before it, and the order of the blocks decides which predecessors are already
        // updated when a block runs.
        if (BgTrigger.isBgTrigger5)
        {
            BG[3].transform.position =
                new Vector3(BG[2].transform.position.x, BG[2].transform.position.y, Mathf.Lerp(BG[2].transform.position.z, BG[2].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger6)
        {
            BG[4].transform.position =
                new Vector3(BG[3].transform.position.x, BG[3].transform.position.y, Mathf.Lerp(BG[3].transform.position.z, BG[3].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger7)
        {
            BG[5].transform.position =
                new Vector3(BG[4].transform.position.x, BG[4].transform.position.y, Mathf.Lerp(BG[4].transform.position.z, BG[4].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger8)
        {
            BG[6].transform.position =
                new Vector3(BG[5].transform.position.x, BG[5].transform.position.y, Mathf.Lerp(BG[5].transform.position.z, BG[5].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger9)
        {
            BG[7].transform.position =
                new Vector3(BG[6].transform.position.x, BG[6].transform.position.y, Mathf.Lerp(BG[6].transform.position.z, BG[6].transform.position.z + 137, Time.time));

        }
        // If every segment is moved once in ring order after the first second, BG[k] ends one lap
        // ahead at (80 + k) * 137. Here, BG[8] goes to 88 * 137 = 12056.
        if (BgTrigger.isBgTrigger10)
        {
            BG[8].transform.position =
                new Vector3(BG[7].transform.position.x, BG[7].transform.position.y, Mathf.Lerp(BG[7].transform.position.z, BG[7].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger11)
        {
            BG[9].transform.position =
                new Vector3(BG[8].transform.position.x, BG[8].transform.position.y, Mathf.Lerp(BG[8].transform.position.z, BG[8].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger12)
        {
            BG[10].transform.position =
                new Vector3(BG[9].transform.position.x, BG[9].transform.position.y, Mathf.Lerp(BG[9].transform.position.z, BG[9].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger13)
        {
            BG[11].transform.position =
                new Vector3(BG[10].transform.position.x, BG[10].transform.position.y, Mathf.Lerp(BG[10].transform.position.z, BG[10].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger14)
        {
            BG[12].transform.position =
                new Vector3(BG[11].transform.position.x, BG[11].transform.position.y, Mathf.Lerp(BG[11].transform.position.z, BG[11].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger15)
        {
            BG[13].transform.position =
                new Vector3(BG[12].transform.position.x, BG[12].transform.position.y, Mathf.Lerp(BG[12].transform.position.z, BG[12].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger16)
        {
            BG[14].transform.position =
                new Vector3(BG[13].transform.position.x, BG[13].transform.position.y, Mathf.Lerp(BG[13].transform.position.z, BG[13].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger17)
        {
            BG[15].transform.position =
                new Vector3(BG[14].transform.position.x, BG[14].transform.position.y, Mathf.Lerp(BG[14].transform.position.z, BG[14].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger18)
        {
            BG[16].transform.position =
                new Vector3(BG[15].transform.position.x, BG[15].transform.position.y, Mathf.Lerp(BG[15].transform.position.z, BG[15].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger19)
        {
            BG[17].transform.position =
                new Vector3(BG[16].transform.position.x, BG[16].transform.position.y, Mathf.Lerp(BG[16].transform.position.z, BG[16].transform.position.z + 137, Time.time));

        }
        // After one lap, BG[18] reaches 98 * 137 = 13426, exactly 80 * 137 = 10960 past its
        // starting z of 2466.
        if (BgTrigger.isBgTrigger20)
        {
            BG[18].transform.position =
                new Vector3(BG[17].transform.position.x, BG[17].transform.position.y, Mathf.Lerp(BG[17].transform.position.z, BG[17].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger21)
        {
            BG[19].transform.position =
                new Vector3(BG[18].transform.position.x, BG[18].transform.position.y, Mathf.Lerp(BG[18].transform.position.z, BG[18].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger22)
        {
            BG[20].transform.position =
                new Vector3(BG[19].transform.position.x, BG[19].transform.position.y, Mathf.Lerp(BG[19].transform.position.z, BG[19].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger23)
        {
            BG[21].transform.position =
                new Vector3(BG[20].transform.position.x, BG[20].transform.position.y, Mathf.Lerp(BG[20].transform.position.z, BG[20].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger24)
        {
            BG[22].transform.position =
                new Vector3(BG[21].transform.position.x, BG[21].transform.position.y, Mathf.Lerp(BG[21].transform.position.z, BG[21].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger25)
        {
            BG[23].transform.position =
                new Vector3(BG[22].transform.position.x, BG[22].transform.position.y, Mathf.Lerp(BG[22].transform.position.z, BG[22].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger26)
        {
            BG[24].transform.position =
                new Vector3(BG[23].transform.position.x, BG[23].transform.position.y, Mathf.Lerp(BG[23].transform.position.z, BG[23].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger27)
        {
            BG[25].transform.position =
                new Vector3(BG[24].transform.position.x, BG[24].transform.position.y, Mathf.Lerp(BG[24].transform.position.z, BG[24].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger28)
        {
            BG[26].transform.position =
                new Vector3(BG[25].transform.position.x, BG[25].transform.position.y, Mathf.Lerp(BG[25].transform.position.z, BG[25].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger29)
        {
            BG[27].transform.position =
                new Vector3(BG[26].transform.position.x, BG[26].transform.position.y, Mathf.Lerp(BG[26].transform.position.z, BG[26].transform.position.z + 137, Time.time));

        }
        // After one lap, BG[28] moves from its starting z of 3836 to 14796. Once Time.time is past
        // one second, the gap to its predecessor is 137 whichever lap the predecessor is on.
        if (BgTrigger.isBgTrigger30)
        {
            BG[28].transform.position =
                new Vector3(BG[27].transform.position.x, BG[27].transform.position.y, Mathf.Lerp(BG[27].transform.position.z, BG[27].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger31)
        {
            BG[29].transform.position =
                new Vector3(BG[28].transform.position.x, BG[28].transform.position.y, Mathf.Lerp(BG[28].transform.position.z, BG[28].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger32)
        {
            BG[30].transform.position =
                new Vector3(BG[29].transform.position.x, BG[29].transform.position.y, Mathf.Lerp(BG[29].transform.position.z, BG[29].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger33)
        {
            BG[31].transform.position =
                new Vector3(BG[30].transform.position.x, BG[30].transform.position.y, Mathf.Lerp(BG[30].transform.position.z, BG[30].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger34)
        {
            BG[32].transform.position =
                new Vector3(BG[31].transform.position.x, BG[31].transform.position.y, Mathf.Lerp(BG[31].transform.position.z, BG[31].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger35)
        {
            BG[33].transform.position =
                new Vector3(BG[32].transform.position.x, BG[32].transform.position.y, Mathf.Lerp(BG[32].transform.position.z, BG[32].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger36)
        {
            BG[34].transform.position =
                new Vector3(BG[33].transform.position.x, BG[33].transform.position.y, Mathf.Lerp(BG[33].transform.position.z, BG[33].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger37)
        {
            BG[35].transform.position =
                new Vector3(BG[34].transform.position.x, BG[34].transform.position.y, Mathf.Lerp(BG[34].transform.position.z, BG[34].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger38)
        {
            BG[36].transform.position =
                new Vector3(BG[35].transform.position.x, BG[35].transform.position.y, Mathf.Lerp(BG[35].transform.position.z, BG[35].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger39)
        {
            BG[37].transform.position =
                new Vector3(BG[36].transform.position.x, BG[36].transform.position.y, Mathf.Lerp(BG[36].transform.position.z, BG[36].transform.position.z + 137, Time.time));

        }
        // If flag 39 is set while flag 40 is not, BG[37] moves but BG[38] keeps its old place.
        // BG[38] only catches up on a later step when flag 40 is set.
        if (BgTrigger.isBgTrigger40)
        {
            BG[38].transform.position =
                new Vector3(BG[37].transform.position.x, BG[37].transform.position.y, Mathf.Lerp(BG[37].transform.position.z, BG[37].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger41)
        {
            BG[39].transform.position =
                new Vector3(BG[38].transform.position.x, BG[38].transform.position.y, Mathf.Lerp(BG[38].transform.position.z, BG[38].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger42)
        {
            BG[40].transform.position =
                new Vector3(BG[39].transform.position.x, BG[39].transform.position.y, Mathf.Lerp(BG[39].transform.position.z, BG[39].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger43)
        {
            BG[41].transform.position =
                new Vector3(BG[40].transform.position.x, BG[40].transform.position.y, Mathf.Lerp(BG[40].transform.position.z, BG[40].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger44)
        {
            BG[42].transform.position =
                new Vector3(BG[41].transform.position.x, BG[41].transform.position.y, Mathf.Lerp(BG[41].transform.position.z, BG[41].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger45)
        {
            BG[43].transform.position =
                new Vector3(BG[42].transform.position.x, BG[42].transform.position.y, Mathf.Lerp(BG[42].transform.position.z, BG[42].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger46)
        {
            BG[44].transform.position =
                new Vector3(BG[43].transform.position.x, BG[43].transform.position.y, Mathf.Lerp(BG[43].transform.position.z, BG[43].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger47)
        {
            BG[45].transform.position =
                new Vector3(BG[44].transform.position.x, BG[44].transform.position.y, Mathf.Lerp(BG[44].transform.position.z, BG[44].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger48)
        {
            BG[46].transform.position =
                new Vector3(BG[45].transform.position.x, BG[45].transform.position.y, Mathf.Lerp(BG[45].transform.position.z, BG[45].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger49)
        {
            BG[47].transform.position =
                new Vector3(BG[46].transform.position.x, BG[46].transform.position.y, Mathf.Lerp(BG[46].transform.position.z, BG[46].transform.position.z + 137, Time.time));

        }
        // BG[48], halfway round the ring, reaches 128 * 137 = 17536 on its first move after the
        // first second, provided BG[47] has already moved.
        if (BgTrigger.isBgTrigger50)
        {
            BG[48].transform.position =
                new Vector3(BG[47].transform.position.x, BG[47].transform.position.y, Mathf.Lerp(BG[47].transform.position.z, BG[47].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger51)
        {
            BG[49].transform.position =
                new Vector3(BG[48].transform.position.x, BG[48].transform.position.y, Mathf.Lerp(BG[48].transform.position.z, BG[48].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger52)
        {
            BG[50].transform.position =
                new Vector3(BG[49].transform.position.x, BG[49].transform.position.y, Mathf.Lerp(BG[49].transform.position.z, BG[49].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger53)
        {
            BG[51].transform.position =
                new Vector3(BG[50].transform.position.x, BG[50].transform.position.y, Mathf.Lerp(BG[50].transform.position.z, BG[50].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger54)
        {
            BG[52].transform.position =
                new Vector3(BG[51].transform.position.x, BG[51].transform.position.y, Mathf.Lerp(BG[51].transform.position.z, BG[51].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger55)
        {
            BG[53].transform.position =
                new Vector3(BG[52].transform.position.x, BG[52].transform.position.y, Mathf.Lerp(BG[52].transform.position.z, BG[52].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger56)
        {
            BG[54].transform.position =
                new Vector3(BG[53].transform.position.x, BG[53].transform.position.y, Mathf.Lerp(BG[53].transform.position.z, BG[53].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger57)
        {
            BG[55].transform.position =
                new Vector3(BG[54].transform.position.x, BG[54].transform.position.y, Mathf.Lerp(BG[54].transform.position.z, BG[54].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger58)
        {
            BG[56].transform.position =
                new Vector3(BG[55].transform.position.x, BG[55].transform.position.y, Mathf.Lerp(BG[55].transform.position.z, BG[55].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger59)
        {
            BG[57].transform.position =
                new Vector3(BG[56].transform.position.x, BG[56].transform.position.y, Mathf.Lerp(BG[56].transform.position.z, BG[56].transform.position.z + 137, Time.time));

        }
        // Moving BG[58] to 138 * 137 = 18906 needs BG[57] to have moved first. If BG[57] still
        // sits at its starting z of 7809, BG[58] lands at 7946, which is its own starting z, so
        // the move changes nothing.
        if (BgTrigger.isBgTrigger60)
        {
            BG[58].transform.position =
                new Vector3(BG[57].transform.position.x, BG[57].transform.position.y, Mathf.Lerp(BG[57].transform.position.z, BG[57].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger61)
        {
            BG[59].transform.position =
                new Vector3(BG[58].transform.position.x, BG[58].transform.position.y, Mathf.Lerp(BG[58].transform.position.z, BG[58].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger62)
        {
            BG[60].transform.position =
                new Vector3(BG[59].transform.position.x, BG[59].transform.position.y, Mathf.Lerp(BG[59].transform.position.z, BG[59].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger63)
        {
            BG[61].transform.position =
                new Vector3(BG[60].transform.position.x, BG[60].transform.position.y, Mathf.Lerp(BG[60].transform.position.z, BG[60].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger64)
        {
            BG[62].transform.position =
                new Vector3(BG[61].transform.position.x, BG[61].transform.position.y, Mathf.Lerp(BG[61].transform.position.z, BG[61].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger65)
        {
            BG[63].transform.position =
                new Vector3(BG[62].transform.position.x, BG[62].transform.position.y, Mathf.Lerp(BG[62].transform.position.z, BG[62].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger66)
        {
            BG[64].transform.position =
                new Vector3(BG[63].transform.position.x, BG[63].transform.position.y, Mathf.Lerp(BG[63].transform.position.z, BG[63].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger67)
        {
            BG[65].transform.position =
                new Vector3(BG[64].transform.position.x, BG[64].transform.position.y, Mathf.Lerp(BG[64].transform.position.z, BG[64].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger68)
        {
            BG[66].transform.position =
                new Vector3(BG[65].transform.position.x, BG[65].transform.position.y, Mathf.Lerp(BG[65].transform.position.z, BG[65].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger69)
        {
            BG[67].transform.position =
                new Vector3(BG[66].transform.position.x, BG[66].transform.position.y, Mathf.Lerp(BG[66].transform.position.z, BG[66].transform.position.z + 137, Time.time));

        }
        // After one lap, BG[68] reaches 148 * 137 = 20276. Only z is interpolated; x and y are
        // copied straight from BG[67] with no blending.
        if (BgTrigger.isBgTrigger70)
        {
            BG[68].transform.position =
                new Vector3(BG[67].transform.position.x, BG[67].transform.position.y, Mathf.Lerp(BG[67].transform.position.z, BG[67].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger71)
        {
            BG[69].transform.position =
                new Vector3(BG[68].transform.position.x, BG[68].transform.position.y, Mathf.Lerp(BG[68].transform.position.z, BG[68].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger72)
        {
            BG[70].transform.position =
                new Vector3(BG[69].transform.position.x, BG[69].transform.position.y, Mathf.Lerp(BG[69].transform.position.z, BG[69].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger73)
        {
            BG[71].transform.position =
                new Vector3(BG[70].transform.position.x, BG[70].transform.position.y, Mathf.Lerp(BG[70].transform.position.z, BG[70].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger74)
        {
            BG[72].transform.position =
                new Vector3(BG[71].transform.position.x, BG[71].transform.position.y, Mathf.Lerp(BG[71].transform.position.z, BG[71].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger75)
        {
            BG[73].transform.position =
                new Vector3(BG[72].transform.position.x, BG[72].transform.position.y, Mathf.Lerp(BG[72].transform.position.z, BG[72].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger76)
        {
            BG[74].transform.position =
                new Vector3(BG[73].transform.position.x, BG[73].transform.position.y, Mathf.Lerp(BG[73].transform.position.z, BG[73].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger77)
        {
            BG[75].transform.position =
                new Vector3(BG[74].transform.position.x, BG[74].transform.position.y, Mathf.Lerp(BG[74].transform.position.z, BG[74].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger78)
        {
            BG[76].transform.position =
                new Vector3(BG[75].transform.position.x, BG[75].transform.position.y, Mathf.Lerp(BG[75].transform.position.z, BG[75].transform.position.z + 137, Time.time));

        }
        if (BgTrigger.isBgTrigger79)
        {
            BG[77].transform.position =
                new Vector3(BG[76].transform.position.x, BG[76].transform.position.y, Mathf.Lerp(BG[76].transform.position.z, BG[76].transform.position.z + 137, Time.time));

        }
        // BG[78], the second-to-last segment, goes to 158 * 137 = 21646 after one lap. It is the
        // predecessor that the final block reads next for BG[79].
        if (BgTrigger.isBgTrigger80)
        {
            BG[78].transform.position =
                new Vector3(BG[77].transform.position.x, BG[77].transform.position.y, Mathf.Lerp(BG[77].transform.position.z, BG[77].transform.position.z + 137, Time.time));

        }
        // Flag 1 is checked last, even though it moves the segment that BG[0] follows. When flags
        // 1 and 2 are both set in one step, BG[0] has already been placed from BG[79]'s old
        // position above. It only picks up BG[79]'s new position on a later step, while flag 2
        // stays set.
        if (BgTrigger.isBgTrigger1)
        {
            // Closes the ring: BG[79] follows BG[78], here to 159 * 137 = 21783 on the first lap.
            // That position becomes the base for BG[0]'s next wrap, to 21920.
            BG[79].transform.position =
                new Vector3(BG[78].transform.position.x, BG[78].transform.position.y, Mathf.Lerp(BG[78].transform.position.z, BG[78].transform.position.z + 137, Time.time));

        }

    }
}
