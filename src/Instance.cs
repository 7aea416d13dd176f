/*
 * Wraps one GameObject so callers can move, parent, layer and query it without checking for null
 * on every call. Cast attaches an object, keeps it across scene loads and collects its bones,
 * UnCast detaches it and clears the cached references, and ReplaceInstanceObject swaps one object
 * for another while keeping its parent and local transform. Components such as the animator,
 * renderer and character controller are looked up on first use and cached in fields until the next
 * Cast or UnCast. A bone ID is an index into the descendant array built at Cast time. Transform
 * accessors fall back to zero or default values when nothing is attached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class Instance
{
    /// <summary>
    /// Sentinel for a missing bone; GetBoneIDByName returns 255, which equals this value.
    /// </summary>
    public const byte InvalidBoneID = byte.MaxValue;
    protected Animation mAnimation;
    protected Transform[] mBones;
    protected CharacterController mCharacterController;
    protected CapsuleCollider mCapsuleCollider;
    protected Rigidbody mRigidbody;
    protected GameObject mObject;
    protected SkinnedMeshRenderer mRender;
    /// <summary>
    /// Scratch vector reused by the scale setter and SetMatrix to build a Vector3 before assigning
    /// it.
    /// </summary>
    protected Vector3 mTempPos;
    protected Transform mTransform;
    public Transform mAvatarTransform;
    protected Animator mAnimator;
    public Transform m_billboardTrans;
    public Transform mSlotShadowTrans;
    protected RuntimeAnimatorController m_runtimeAnimatorController;
    /// <summary>
    /// Shared by all instances as a work list for GetAllBones, which empties it before and after
    /// each use, so it holds nothing between calls.
    /// </summary>
    private static List<Transform> bufferBones;
    public Transform[] Bones
    {
        get
        {
            // This fallback uses GetComponentsInChildren, which includes the root and by default
            // skips inactive children, so its order can differ from the list Cast builds.
            if (mBones == null)
            {
                mBones = mObject.GetComponentsInChildren<Transform>();
            }
            return mBones;
        }
    }

    public CharacterController CharacterController
    {
        get
        {
            if (mCharacterController == null)
            {
                // Goes through this class's GetComponent, so an inactive object is briefly
                // activated for the lookup.
                mCharacterController = (GetComponent(typeof(CharacterController)) as CharacterController);
            }
            return mCharacterController;
        }
    }

    public GameObject InstanceObject
    {
        get
        {
            return mObject;
        }
    }

    public bool IsVisible
    {
        get
        {
            // Reports visible when no renderer has been cached yet, so an unresolved renderer
            // counts as on screen.
            return mRender == null || mRender.isVisible;
        }
    }

    public Vector3 LocalPos
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.localPosition;
            }
            return Vector3.zero;
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.localPosition = value;
            }
        }
    }

    public Quaternion LocalRotate
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.localRotation;
            }
            return default(Quaternion);
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.localRotation = value;
            }
        }
    }

    public Animation ObjAnimation
    {
        get
        {
            if (mAnimation == null)
            {
                // Searches descendants as well; the culling mode is set to user bounds only once,
                // when the component is first found.
                mAnimation = (mTransform.GetComponentInChildren(typeof(Animation)) as Animation);
                if (mAnimation != null)
                {
                    mAnimation.cullingType = AnimationCullingType.BasedOnUserBounds;
                }
            }
            return mAnimation;
        }
    }

    public Animator ObjAnimator
    {
        get
        {
            if (mTransform != null)
            {
                if (mAnimator == null)
                {
                    // The animator is searched once and cached; without a transform the result is
                    // null and nothing is cached.
                    mAnimator = (mTransform.GetComponentInChildren(typeof(Animator)) as Animator);
                }
                return mAnimator;
            }
            return null;
        }
    }

    public Vector3 Pos
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.position;
            }
            return Vector3.zero;
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.position = value;
            }
        }
    }

    public SkinnedMeshRenderer Renderer
    {
        get
        {
            if (mRender == null)
            {
                mRender = (GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer);
            }
            return mRender;
        }
    }

    public Quaternion Rotate
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.rotation;
            }
            return default(Quaternion);
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.rotation = value;
            }
        }
    }

    public float scale
    {
        set
        {
            if (mTransform != null)
            {
                // Uniform scale: setting 2 gives a local scale of (2, 2, 2).
                mTempPos.Set(value, value, value);
                mTransform.localScale = mTempPos;
            }
        }
    }

    public Vector3 Scale
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.localScale;
            }
            return Vector3.zero;
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.localScale = value;
            }
        }
    }

    public Transform getBillboardTrans()
    {
        if (InstanceObject != null)
        {
            if (m_billboardTrans == null)
            {
                // Transform.Find with a plain name looks only at direct children; the result is
                // cached, so later calls skip the search.
                m_billboardTrans = GetTransform().Find("slot_billboard");
            }
            return m_billboardTrans;
        }
        return null;
    }

    public Transform SlotShadowTrans
    {
        get
        {
            if (InstanceObject != null)
            {
                // Unlike the billboard slot, this is searched again on every read and the field is
                // overwritten each time.
                mSlotShadowTrans = GetTransform().Find("slot_shadow");
                if (mSlotShadowTrans != null)
                {
                    return mSlotShadowTrans;
                }
            }
            return null;
        }
    }

    public Vector3 BillboardTransPos
    {
        get
        {
            // Uses the cached slot if there is one; otherwise getBillboardTrans fills
            // m_billboardTrans, so its position can be read right after. Without an object or a
            // slot the result is Vector3.zero.
            if (m_billboardTrans != null)
            {
                return m_billboardTrans.position;
            }
            if (InstanceObject != null)
            {
                Transform tf = this.getBillboardTrans();
                if (tf != null)
                {
                    return m_billboardTrans.position;
                }
            }
            return Vector3.zero;
        }
    }

    public RuntimeAnimatorController RuntimeAnimatorController
    {
        get
        {
            // Caches the animator's controller on first read. The setter writes both the cache and
            // the animator, so a value set before an animator exists is still returned by the
            // getter.
            if (m_runtimeAnimatorController != null)
            {
                return m_runtimeAnimatorController;
            }
            if (ObjAnimator != null)
            {
                m_runtimeAnimatorController = ObjAnimator.runtimeAnimatorController;
                return m_runtimeAnimatorController;
            }
            return null;
        }
        set
        {
            m_runtimeAnimatorController = value;
            if (ObjAnimator != null)
            {
                ObjAnimator.runtimeAnimatorController = value;
            }
        }
    }

    public Instance()
    {
    }

    /// <summary>
    /// Appends every descendant of parent to bufferBones in depth-first pre-order, leaving out
    /// parent itself: for a root with children A (which has child A1) and B, the buffer becomes A,
    /// A1, B. Returns false only when the buffer is missing or parent is null, and true for a leaf.
    /// </summary>
    private bool AddAllChildBonesToBuffer(Transform parent)
    {
        if (bufferBones == null)
        {
            return false;
        }
        if (parent == null)
        {
            return false;
        }
        int childCount = parent.childCount;
        if (childCount == 0)
        {
            return true;
        }
        bool result = true;

        for (int i = 0; i < childCount; i++)
        {
            Transform child = parent.GetChild(i);
            bufferBones.Add(child);
            if (!this.AddAllChildBonesToBuffer(child))
            {
                result = false;
            }
        }
        return result;
    }

    public virtual void Cast(GameObject go, bool destroyOldObject = true)
    {
        // UnCast clears the cached references and hands back the old object, which is destroyed
        // here only when destroyOldObject is set; ReplaceInstanceObject passes false so its caller
        // keeps the old object.
        if (destroyOldObject && mObject != null)
        {
            UnityEngine.Object.DestroyObject(UnCast());
        }
        mObject = go;
        if (mObject != null)
        {
            mTransform = mObject.transform;
            UnityEngine.Object.DontDestroyOnLoad(mObject);
            // Bone IDs become indices into this descendant list, which does not include the root.
            mBones = GetAllBones(mObject.transform);
            // Component caches are dropped so the lazy getters look them up again on the new
            // object.
            mCapsuleCollider = null;
            mRigidbody = null;
            mRender = null;
            mCharacterController = null;
            mAnimation = null;
            return;
        }
        // A null object leaves the instance empty, with every transform-based accessor returning
        // its fallback.
        mTransform = null;
        mBones = null;
        mCapsuleCollider = null;
        mRigidbody = null;
        mRender = null;
        mAnimation = null;
        mCharacterController = null;
    }

    public virtual void Dispose()
    {
    }

    public bool Empty()
    {
        return mObject == null;
    }

    /// <summary>
    /// Clearing after ToArray leaves the static list empty, so no transforms are held between
    /// calls.
    /// </summary>
    private Transform[] GetAllBones(Transform parent)
    {
        if (bufferBones == null)
        {
            bufferBones = new List<Transform>();
        }
        bufferBones.Clear();
        this.AddAllChildBonesToBuffer(parent);
        Transform[] result = bufferBones.ToArray();
        bufferBones.Clear();
        return result;
    }

    public Transform GetBoneByID(int boneID)
    {
        // Returns null for a negative ID, for an ID at or beyond the bone count, or when no bones
        // have been collected.
        if (mBones != null && (int)mBones.Length > boneID && boneID >= 0)
        {
            return mBones[boneID];
        }
        return null;
    }

    public Transform GetBoneByName(string boneName)
    {
        // Null or empty names are rejected before the search; 255 from GetBoneIDByName means not
        // found.
        if (boneName != null && boneName != string.Empty)
        {
            int boneIDByName = GetBoneIDByName(boneName);
            if (boneIDByName != 255)
            {
                return mBones[boneIDByName];
            }
        }
        return null;
    }

    public int GetBoneIDByName(string boneName)
    {
        if (mBones != null)
        {
            // Linear scan that returns the first bone with a matching name; the result is 255 when
            // none matches or no bones are set.
            for (int i = 0; i < (int)mBones.Length; i++)
            {
                Transform bone = mBones[i];
                if (bone != null && bone.name == boneName)
                {
                    return i;
                }
            }
        }
        return 255;
    }

    public UnityEngine.Object GetComponent(Type type)
    {
        if (mObject == null)
        {
            return null;
        }
        // An inactive object is switched on only for the lookup and then switched off again, so
        // its active state is the same after the call.
        bool activeSelf = mObject.activeSelf;
        if (!activeSelf)
        {
            mObject.SetActive(true);
        }
        UnityEngine.Object component = mObject.GetComponent(type);
        if (!activeSelf)
        {
            mObject.SetActive(false);
        }
        return component;
    }

    public int GetLayer()
    {
        if (InstanceObject != null)
        {
            return InstanceObject.layer;
        }
        return 0;
    }

    public Transform GetTransform()
    {
        return mTransform;
    }

    public Transform GetAvatarTransform()
    {
        if (mAvatarTransform == null)
        {
            // Searches for a child named Avatar through DisplayUtil and caches its transform; if
            // none is found the field stays null and the next call searches again.
            GameObject child = DisplayUtil.GetChild(this.mObject, "Avatar", true);
            if (child != null)
            {
                mAvatarTransform = child.transform;
            }
        }
        return mAvatarTransform;
    }

    public void Parent(Instance parent)
    {
        if (parent != null)
        {
            // Attaches to the other instance's root transform; a null parent is ignored.
            Parent(parent.InstanceObject.transform);
        }
    }

    public void Parent(Transform transform)
    {
        if (mTransform != null)
        {
            mTransform.parent = transform;
        }
    }

    public void Parent(Transform transform, Vector3 offset)
    {
        if (mTransform != null)
        {
            mTransform.parent = transform;
            // The offset is applied in the new parent's space after reparenting.
            mTransform.localPosition = offset;
        }
    }

    public virtual GameObject ReplaceInstanceObject(GameObject go)
    {
        // Records the old object's parent and its local position, rotation and scale, detaches it
        // without destroying it, attaches go and copies those values onto it. The old object is
        // returned for the caller to keep or destroy, and the result is null when there was no old
        // object.
        GameObject gameObject = mObject;
        if (gameObject != null)
        {
            Transform parent = gameObject.transform.parent;
            Vector3 localPosition = gameObject.transform.localPosition;
            Quaternion localRotation = gameObject.transform.localRotation;
            Vector3 localScale = gameObject.transform.localScale;
            UnCast();
            Cast(go, false);
            if (go != null)
            {
                Transform transform = go.transform;
                transform.parent = parent;
                transform.localPosition = localPosition;
                transform.localRotation = localRotation;
                transform.localScale = localScale;
            }
            return gameObject;
        }
        Cast(go, false);
        return gameObject;
    }

    public virtual void Reset()
    {
        // Forgets the attached object and the cached components without destroying or detaching
        // anything.
        mObject = null;
        mTransform = null;
        mCapsuleCollider = null;
        mRigidbody = null;
        mRender = null;
        mCharacterController = null;
        mBones = null;
    }

    public void SetActive(bool active)
    {
        if (InstanceObject != null)
        {
            InstanceObject.SetActive(active);
        }
    }

    public virtual void SetLayer(int layer)
    {
        if (InstanceObject != null)
        {
            this.SetLayer(InstanceObject, layer);
        }
    }

    /// <summary>
    /// Sets the layer on obj and recurses into its children. The recursion stops at any object
    /// already on that layer, so that object's children are not visited.
    /// </summary>
    private void SetLayer(GameObject obj, int layer)
    {
        if (obj != null && obj.layer != layer)
        {
            obj.layer = layer;
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                GameObject gameObject = obj.transform.GetChild(i).gameObject;
                if (gameObject != null)
                {
                    this.SetLayer(gameObject, layer);
                }
            }
        }
    }

    public void SetMatrix(Matrix4x4 matrix)
    {
        // Takes the translation column (m03, m13, m23) as world position and the diagonal as local
        // scale: a matrix with translation (1, 2, 3) and diagonal (2, 2, 2) gives position (1, 2,
        // 3) and scale (2, 2, 2). Rotation is not applied, and an object must be attached.
        this.mTempPos.Set(matrix.m03, matrix.m13, matrix.m23);
        this.mTransform.position = this.mTempPos;
        this.mTempPos.Set(matrix.m00, matrix.m11, matrix.m22);
        this.mTransform.localScale = this.mTempPos;
    }

    public virtual GameObject UnCast()
    {
        // Returns the detached object without destroying it; the caller decides what happens to
        // it.
        GameObject gameObject = this.mObject;
        mObject = null;
        mTransform = null;
        mCapsuleCollider = null;
        mRigidbody = null;
        mRender = null;
        mCharacterController = null;
        mBones = null;
        mAnimation = null;
        mAnimator = null;
        m_billboardTrans = null;
        mAvatarTransform = null;
        return gameObject;
    }

    public void UnParent()
    {
        if (this.mTransform != null)
        {
            // Detaching keeps the object's world position.
            this.mTransform.parent = null;
        }
    }
}
