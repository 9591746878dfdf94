// Stands in for the native engine's clash functions (CLASH_*, behind the licence in the wrapper).
// The session, its tests and their results are native structs; a test runs when its result is
// asked for while it has not run with its current settings (or when its state is set): each body
// of group A, moved by each translation (one sub-result each; none: one sub-result unmoved), clashes
// with each body of group B whose model bound box it overlaps, within the clearance, past the penetration
// tolerance. It notifies ClashProgress per sub-result and ClashFinished.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>A model node as GetNode hands it out.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ClashNodeRef
{
    [FieldOffset(0)] internal int index;
    [FieldOffset(8)] internal BstNode* node;
}

internal unsafe partial class Module1
{
    internal sealed unsafe class ClashTask
    {
        internal CFLClashTest* Test;
        internal CFLClashTestResult* Result;
        internal readonly List<int> A = new List<int>(), B = new List<int>();
        internal readonly List<float[]> Moves = new List<float[]>();
        internal readonly List<IntPtr> Subs = new List<IntPtr>();
    }

    internal sealed unsafe partial class EngineState
    {
        internal CFLClashSession* ClashSession;
        internal readonly List<ClashTask> ClashTasks = new List<ClashTask>();
    }

    private static unsafe ClashTask ClashFind(void* testOrResult)
    {
        EngineState e = Engine(testOrResult);
        return e == null ? null : e.ClashTasks.FirstOrDefault(t =>
            t.Test == testOrResult || t.Result == testOrResult || t.Subs.Contains((IntPtr)testOrResult));
    }

    private static unsafe ClashTask ClashFind(CFLClashSession* session, int id)
    {
        EngineState e = Engine(session);
        return e == null ? null : e.ClashTasks.FirstOrDefault(t => t.Test->id == id);
    }

    internal static unsafe void InitClashSessionIO(CFLClashSession* io, int session)
    {
        io->source = session;
        io->ready = 1;
    }

    internal static unsafe void ClearClashSessionIO(CFLClashSession* io)
    {
        *io = default(CFLClashSession);
    }

    internal static unsafe CFLClashSession* GetClashSession(int handle)
    {
        EngineState e = Engine(handle);
        if (e == null) return null;
        if (e.ClashSession == null)
        {
            e.ClashSession = (CFLClashSession*)e.Alloc(sizeof(CFLClashSession));
            e.ClashSession->source = handle;
            e.ClashSession->nextTestId = 1;
        }
        return e.ClashSession;
    }

    /// <summary>Returns the new test's id.</summary>
    internal static unsafe int AddClashTest(CFLClashSession* session)
    {
        EngineState e = Engine(session);
        ClashTask t = new ClashTask
        {
            Test = (CFLClashTest*)e.Alloc(sizeof(CFLClashTest)),
            Result = (CFLClashTestResult*)e.Alloc(sizeof(CFLClashTestResult)),
        };
        t.Test->id = t.Result->testId = session->nextTestId++;
        e.ClashTasks.Add(t);
        session->testCount = e.ClashTasks.Count;
        return t.Test->id;
    }

    internal static unsafe bool HasClashTest(CFLClashSession* session, int id)
    {
        return ClashFind(session, id) != null;
    }

    internal static unsafe CFLClashTest* GetClashTest(CFLClashSession* session, int id)
    {
        ClashTask t = ClashFind(session, id);
        return t == null ? null : t.Test;
    }

    internal static unsafe int GetClashTestCount(CFLClashSession* session)
    {
        return session->testCount;
    }

    internal static unsafe void SetClashTestType(CFLClashTest* test, CFLClashTest.CtType type, bool useRangeValue, bool useClearance, bool flag5, bool usePenetrationTolerance, bool visibleOnly)
    {
        test->type = type;
        test->useRangeValue = useRangeValue;
        test->useClearance = useClearance;
        test->useFlag5 = flag5;
        test->usePenetrationTolerance = usePenetrationTolerance;
        test->visibleOnly = visibleOnly;
    }

    internal static unsafe void SetClashRangeValue(CFLClashTest* test, float value) { test->rangeValue = value; }
    internal static unsafe void SetClashClearanceValue(CFLClashTest* test, float value) { test->clearanceValue = value; }
    internal static unsafe void SetClashPenetrationTolerance(CFLClashTest* test, float value) { test->penetrationTolerance = value; }
    internal static unsafe void SetClashBottomLevel(CFLClashTest* test, int level) { test->bottomLevel = level; }
    internal static unsafe void SetClashCheckAssemblyUnitA(CFLClashTest* test, bool check) { test->checkAssemblyUnitA = check; }
    internal static unsafe void SetClashCheckAssemblyUnitB(CFLClashTest* test, bool check) { test->checkAssemblyUnitB = check; }

    /// <summary>false: the test has not run with its settings; true runs it.</summary>
    internal static unsafe void SetClashTestState(CFLClashTest* test, bool state)
    {
        test->state = false;
        if (state) ClashRun(Engine(test), ClashFind(test));
    }

    internal static unsafe void ClearClashSession(CFLClashSession* session)
    {
        Engine(session).ClashTasks.Clear();
        session->testCount = 0;
    }

    internal static unsafe void DeleteClashTest(CFLClashSession* session, int id)
    {
        EngineState e = Engine(session);
        e.ClashTasks.Remove(ClashFind(session, id));
        session->testCount = e.ClashTasks.Count;
    }

    /// <summary>Drops every result of the test; it stays run.</summary>
    internal static unsafe void DeleteClashTestResult(CFLClashSession* session, int id)
    {
        ClashTask t = ClashFind(session, id);
        t.Subs.Clear();
        t.Result->itemCount = t.Result->subResultCount = 0;
    }

    internal static unsafe void DeleteClashSubResult(CFLClashSession* session, int id, int subId)
    {
        ClashTask t = ClashFind(session, id);
        if (subId < 0 || subId >= t.Subs.Count) return;
        t.Result->itemCount -= ((CFLClashTestResult*)t.Subs[subId])->itemCount;
        t.Subs.RemoveAt(subId);
        t.Result->subResultCount = t.Subs.Count;
    }

    /// <summary>The test's result, run first if the test has not run with its settings.</summary>
    internal static unsafe CFLClashTestResult* GetClashTestResult(CFLClashSession* session, int id)
    {
        ClashTask t = ClashFind(session, id);
        if (t == null) return null;
        if (!t.Test->state) ClashRun(Engine(session), t);
        return t.Result;
    }

    internal static unsafe int GetClashSubResultCount(CFLClashTestResult* result)
    {
        return result == null ? 0 : result->subResultCount;
    }

    internal static unsafe CFLClashTestResult* GetClashSubResult(CFLClashTestResult* result, int subId)
    {
        ClashTask t = ClashFind(result);
        return t == null || subId < 0 || subId >= t.Subs.Count ? null : (CFLClashTestResult*)t.Subs[subId];
    }

    internal static unsafe int GetClashResultItemCount(CFLClashTestResult* result)
    {
        return result == null ? 0 : result->itemCount;
    }

    /// <summary>Shows or hides the clash points of result (test, sub) in the view.</summary>
    internal static unsafe void ShowClashResultPoints(int core, bool show, int test, int sub)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.Set("CLASH_ResultPointsShown", show);
        e.Set("CLASH_ResultPointsTest", test);
        e.Set("CLASH_ResultPointsSub", sub);
    }

    internal static unsafe void AddClashTranslation(CFLClashTest* test, float x, float y, float z)
    {
        ClashTask t = ClashFind(test);
        t.Moves.Add(new[] { x, y, z });
        test->translationCount = t.Moves.Count;
    }

    internal static unsafe void ClearClashTranslation(CFLClashTest* test)
    {
        ClashFind(test).Moves.Clear();
        test->translationCount = 0;
    }

    /// <summary>The model node at index (its entity id is the node id); an unknown index gets an
    /// entity with id 0, which clashes with nothing.</summary>
    internal static unsafe ClashNodeRef* GetNode(JalreRexCtrl* ctrl, int index)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return null;
        ClashNodeRef* n = (ClashNodeRef*)e.Alloc(sizeof(ClashNodeRef));
        n->index = index;
        n->node = e.ModelAt(index) != null ? e.ModelAt(index).Bst : (BstNode*)e.Alloc(16);
        return n;
    }

    internal static unsafe void AddClashGroupA(CFLClashTest* test, BstEntity* node) { ClashGroup(test, true, node); }
    internal static unsafe void AddClashGroupB(CFLClashTest* test, BstEntity* node) { ClashGroup(test, false, node); }
    internal static unsafe void ClearClashGroupA(CFLClashTest* test) { ClashGroup(test, true, null); }
    internal static unsafe void ClearClashGroupB(CFLClashTest* test) { ClashGroup(test, false, null); }

    /// <summary>Adds the node to group A or B; a null node clears the group.</summary>
    private static unsafe void ClashGroup(CFLClashTest* test, bool groupA, BstEntity* node)
    {
        ClashTask t = ClashFind(test);
        List<int> g = groupA ? t.A : t.B;
        if (node == null) g.Clear();
        else if (!g.Contains(GetEntityId(node))) g.Add(GetEntityId(node));
        test->groupACount = t.A.Count;
        test->groupBCount = t.B.Count;
    }

    /// <summary>Do the world boxes of bodies a (moved) and b (by node id) come within gap of each
    /// other? A node that is not a body clashes with nothing.</summary>
    private static unsafe bool ClashOverlap(EngineState e, int a, int b, float[] move, float gap)
    {
        ModelNode na = e.ModelNodes.Find(n => n.Id == a), nb = e.ModelNodes.Find(n => n.Id == b);
        if (a == b || na == null || nb == null || !na.IsBody || !nb.IsBody) return false;
        float[] ba = na.WorldBox(), bb = nb.WorldBox();
        for (int k = 0; k < 3; k++)
            if (ba[k] + move[k] > bb[k + 3] + gap || bb[k] > ba[k + 3] + move[k] + gap) return false;
        return true;
    }

    private static unsafe void ClashRun(EngineState e, ClashTask t)
    {
        if (e == null || t == null) return;
        CFLClashTest* test = t.Test;
        float gap = (test->useClearance ? test->clearanceValue : 0f) - (test->usePenetrationTolerance ? test->penetrationTolerance : 0f);
        List<float[]> moves = t.Moves.Count > 0 ? t.Moves : new List<float[]> { new float[3] };
        e.Ctrl->isClashInProgress = true;
        t.Subs.Clear();
        int found = 0;
        for (int i = 0; i < moves.Count; i++)
        {
            CFLClashTestResult* sub = (CFLClashTestResult*)e.Alloc(sizeof(CFLClashTestResult));
            sub->testId = test->id;
            sub->subIndex = i;
            sub->itemCount = t.A.Sum(a => t.B.Count(b => ClashOverlap(e, a, b, moves[i], gap)));
            t.Subs.Add((IntPtr)sub);
            found += sub->itemCount;
            e.Notify(EngineEvent.ClashProgress, test->id, found, (i + 1) * 100 / moves.Count);
        }
        t.Result->itemCount = found;
        t.Result->subResultCount = t.Subs.Count;
        test->state = true;
        e.Ctrl->isClashInProgress = false;
        e.Notify(EngineEvent.ClashFinished, test->id);
    }
}
