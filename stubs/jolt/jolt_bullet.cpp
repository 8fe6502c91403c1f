// Our own stand-in for the native "jolt" library that the C# binding in Ellatix.JoltApi
// imports. It is not Jolt: it exports, as extern "C", only the entries that
// Spheres/src/Physics/*.cs reaches through that binding, with the binding's names and
// parameter lists, and does the work with Debian's Bullet (libbullet-dev): a
// btDiscreteDynamicsWorld for the physics system, Bullet shapes, convex sweeps for shape casts,
// and a kinematic collide-and-slide character for CharacterVirtual.
//
// ABI notes (mirroring the C# side): every handle is one pointer; float3 is 3 floats (12 bytes)
// passed and returned by value; floatQuat is x, y, z, w; structs passed with `in`/`out`/`ref` are
// pointers; Bool8 results and parameters are one byte, 0 or 1.
// Object layers are uint16, broad-phase layers uint8, body ids uint32 (0xffffffff = invalid).

#include <btBulletDynamicsCommon.h>
#include <BulletCollision/CollisionShapes/btConvexHullShape.h>
#include <LinearMath/btConvexHullComputer.h>

#include <algorithm>
#include <cmath>
#include <cstddef>
#include <cstdint>
#include <cstring>
#include <string>
#include <vector>

#define JEXPORT extern "C" __attribute__((visibility("default")))

namespace {

struct V3 { float x, y, z; };
struct Q4 { float x, y, z, w; };

// AABox: float3 Min at 0, float3 Max at 16 (32 bytes).
struct AABoxC { float min[3]; float pad0; float max[3]; float pad1; };

// RShapeCast (144 bytes): Shape 0, Scale 16, float4x4 CenterOfMassStart 32, Direction 96, AABox 112.
struct RShapeCastC {
    void *shape; uint8_t pad0[8];
    float scale[3]; float pad1;
    float com[16];
    float direction[3]; float pad2;
    AABoxC bounds;
};
static_assert(sizeof(RShapeCastC) == 144, "RShapeCast layout");

// ShapeCastResult (1136 bytes); only the fields the binding reads are named.
struct ShapeCastResultC {
    float contactPointOn1[3]; float pad0;
    float contactPointOn2[3]; float pad1;
    float penetrationAxis[3]; float pad2;
    float penetrationDepth;
    uint32_t subShapeID1, subShapeID2, bodyID2;
    uint8_t faces[1056];
    float fraction;
    uint8_t isBackFaceHit; uint8_t pad3[11];
};
static_assert(sizeof(ShapeCastResultC) == 1136, "ShapeCastResult layout");
static_assert(offsetof(ShapeCastResultC, bodyID2) == 60, "BodyID2 offset");
static_assert(offsetof(ShapeCastResultC, fraction) == 1120, "Fraction offset");

// CharacterVirtual.ExtendedUpdateSettings (64 bytes).
struct ExtendedUpdateSettingsC {
    float stickToFloorStepDown[3]; float pad0;
    float walkStairsStepUp[3]; float pad1;
    float walkStairsMinStepForward;
    float walkStairsStepForwardTest;
    float walkStairsCosAngleForwardContact;
    float pad2;
    float walkStairsStepDownExtra[3]; float pad3;
};
static_assert(sizeof(ExtendedUpdateSettingsC) == 64, "ExtendedUpdateSettings layout");

// IndexedTriangle (20 bytes): Idx[3], MaterialIndex, UserData.
struct IndexedTriangleC { uint32_t idx[3]; uint32_t materialIndex; uint32_t userData; };

constexpr uint32_t InvalidBodyID = 0xffffffffu;

inline btVector3 bt(V3 v) { return btVector3(v.x, v.y, v.z); }
inline btVector3 bt(const float *v) { return btVector3(v[0], v[1], v[2]); }
inline btQuaternion bt(Q4 q) { return btQuaternion(q.x, q.y, q.z, q.w); }
inline V3 v3(const btVector3 &v) { return V3{(float)v.x(), (float)v.y(), (float)v.z()}; }
inline Q4 q4(const btQuaternion &q) { return Q4{(float)q.x(), (float)q.y(), (float)q.z(), (float)q.w()}; }
inline void put3(float *dst, const btVector3 &v) { dst[0] = v.x(); dst[1] = v.y(); dst[2] = v.z(); }

thread_local std::string lastError;

// ---------------------------------------------------------------- layers and filters

struct BroadPhaseLayerTable {
    std::vector<uint8_t> objectToBroadPhase;
    uint32_t numBroadPhaseLayers;
};

struct LayerPairTable {
    uint32_t n;
    std::vector<uint8_t> enabled;
    bool collide(uint32_t a, uint32_t b) const { return a < n && b < n && enabled[a * n + b]; }
};

// For each object layer, which broad-phase layers it may meet: any broad-phase layer holding an
// object layer that the pair table enables with it.
struct ObjectVsBroadPhaseTable {
    uint32_t numObjectLayers, numBroadPhaseLayers;
    std::vector<uint8_t> enabled;
    bool collide(uint32_t layer, uint32_t bp) const {
        return layer < numObjectLayers && bp < numBroadPhaseLayers && enabled[layer * numBroadPhaseLayers + bp];
    }
};

struct BroadPhaseFilter {
    virtual ~BroadPhaseFilter() = default;
    virtual bool shouldCollide(uint8_t bp) const = 0;
};
struct DefaultBroadPhaseFilter : BroadPhaseFilter {
    const ObjectVsBroadPhaseTable *table; uint16_t layer;
    bool shouldCollide(uint8_t bp) const override { return table->collide(layer, bp); }
};

struct ObjectFilter {
    virtual ~ObjectFilter() = default;
    virtual bool shouldCollide(uint16_t layer) const = 0;
};
struct DefaultObjectFilter : ObjectFilter {
    const LayerPairTable *table; uint16_t layer;
    bool shouldCollide(uint16_t other) const override { return table->collide(layer, other); }
};

struct BodyFilterBase {
    virtual ~BodyFilterBase() = default;
    virtual bool shouldCollide(uint32_t id) const = 0;
};
struct IgnoreSingleBodyFilterC : BodyFilterBase {
    uint32_t ignored;
    bool shouldCollide(uint32_t id) const override { return id != ignored; }
};

// ---------------------------------------------------------------- shapes

enum class ShapeKind { Box, Sphere, Capsule, RotatedTranslated, ConvexHull, Mesh };

struct ShapeC {
    int refCount = 1;
    ShapeKind kind;
    btCollisionShape *shape = nullptr;
    ShapeC *child = nullptr;                 // RotatedTranslated
    btTransform childTransform = btTransform::getIdentity();
    // Mesh storage that Bullet references.
    std::vector<btVector3> meshVertices;
    std::vector<int> meshIndices;
    btTriangleIndexVertexArray *meshArray = nullptr;
    float volume = 0;

    void addRef() { ++refCount; }
    void release();
    ~ShapeC() {
        delete shape;
        delete meshArray;
        if (child) child->release();
    }
};
void ShapeC::release() { if (--refCount == 0) delete this; }

enum class SettingsKind { ConvexHull, Mesh };
struct ShapeSettingsC {
    int refCount = 1;
    SettingsKind kind;
    std::vector<btVector3> points;
    float convexRadius = 0.05f;
    std::vector<uint32_t> indices;
};

ShapeC *makeBox(btVector3 halfExtent, float convexRadius) {
    auto *s = new ShapeC{};
    s->kind = ShapeKind::Box;
    auto *box = new btBoxShape(halfExtent);
    // btBoxShape keeps the outer size when its margin changes, as Jolt's convex radius does.
    box->setMargin(std::max(0.0f, convexRadius));
    s->shape = box;
    s->volume = 8 * halfExtent.x() * halfExtent.y() * halfExtent.z();
    return s;
}

// Convex part of a shape usable for sweeps and its transform relative to the shape's origin.
bool convexOf(ShapeC *s, btConvexShape *&convex, btTransform &local) {
    local.setIdentity();
    if (s->kind == ShapeKind::RotatedTranslated) {
        local = s->childTransform;
        s = s->child;
    }
    if (s->kind == ShapeKind::Mesh || s->kind == ShapeKind::RotatedTranslated) return false;
    convex = static_cast<btConvexShape *>(s->shape);
    return true;
}

// ---------------------------------------------------------------- bodies and system

struct SystemC;

struct BodyC {
    uint32_t id;
    SystemC *system;
    btRigidBody *rb;
    btDefaultMotionState *motionState;
    ShapeC *shape;
    uint16_t layer;
    uint8_t motionType; // 0 static, 1 kinematic, 2 dynamic
    bool added = false;
};

struct MassPropertiesC { float mass = 0; btVector3 inertia{0, 0, 0}; };

struct BodyCreationSettingsC {
    ShapeC *shape;
    btVector3 position;
    btQuaternion rotation;
    uint8_t motionType;
    uint16_t layer;
    uint8_t overrideMassProperties = 0; // 0 calculate mass and inertia, 1 calculate inertia, 2 provided
    MassPropertiesC massOverride;
    bool allowSleeping = true;
    float linearDamping = 0.05f, angularDamping = 0.05f;
    float friction = 0.2f, restitution = 0.0f;
};

struct CharacterC;

struct SystemC {
    btDefaultCollisionConfiguration config;
    btCollisionDispatcher dispatcher{&config};
    btDbvtBroadphase broadphase;
    btSequentialImpulseConstraintSolver solver;
    btDiscreteDynamicsWorld world{&dispatcher, &broadphase, &solver, &config};
    std::vector<BodyC *> bodies;              // index = body id; null once destroyed
    const BroadPhaseLayerTable *bpTable = nullptr;
    const ObjectVsBroadPhaseTable *objVsBp = nullptr;
    const LayerPairTable *pairs = nullptr;

    BodyC *body(uint32_t id) const { return id < bodies.size() ? bodies[id] : nullptr; }
    uint8_t broadPhaseOf(uint16_t layer) const {
        return bpTable && layer < bpTable->objectToBroadPhase.size() ? bpTable->objectToBroadPhase[layer] : 0;
    }
    int maskOf(uint16_t layer) const {
        int mask = 0;
        if (pairs)
            for (uint32_t o = 0; o < pairs->n && o < 31; o++)
                if (pairs->collide(layer, o)) mask |= 1 << o;
        return mask;
    }
};

BodyC *createBody(SystemC *sys, const BodyCreationSettingsC &s) {
    btScalar mass = 0;
    btVector3 inertia(0, 0, 0);
    if (s.motionType == 2) {
        if (s.overrideMassProperties == 2) {
            mass = s.massOverride.mass;
            inertia = s.massOverride.inertia;
        } else {
            // Jolt's default density is 1000 kg/m^3.
            mass = s.overrideMassProperties == 1 ? s.massOverride.mass : 1000.0f * std::max(s.shape->volume, 1e-6f);
            s.shape->shape->calculateLocalInertia(mass, inertia);
        }
    }
    btTransform t(s.rotation, s.position);
    auto *ms = new btDefaultMotionState(t);
    btRigidBody::btRigidBodyConstructionInfo info(mass, ms, s.shape->shape, inertia);
    info.m_friction = s.friction;
    info.m_restitution = s.restitution;
    info.m_linearDamping = s.linearDamping;
    info.m_angularDamping = s.angularDamping;
    auto *rb = new btRigidBody(info);
    if (s.motionType == 1) {
        rb->setCollisionFlags(rb->getCollisionFlags() | btCollisionObject::CF_KINEMATIC_OBJECT);
        rb->setActivationState(DISABLE_DEACTIVATION);
    }
    if (s.motionType == 2 && !s.allowSleeping) rb->setActivationState(DISABLE_DEACTIVATION);

    auto *b = new BodyC{};
    b->id = (uint32_t)sys->bodies.size();
    b->system = sys;
    b->rb = rb;
    b->motionState = ms;
    b->shape = s.shape;
    s.shape->addRef();
    b->layer = s.layer;
    b->motionType = s.motionType;
    rb->setUserIndex((int)b->id);
    rb->setUserPointer(b);
    sys->bodies.push_back(b);
    return b;
}

void addBody(BodyC *b, int activation) {
    if (b->added) return;
    SystemC *sys = b->system;
    sys->world.addRigidBody(b->rb, 1 << b->layer, sys->maskOf(b->layer));
    b->added = true;
    if (b->motionType == 2 && activation == 0) b->rb->activate(true);
}

void removeBody(BodyC *b) {
    if (!b->added) return;
    b->system->world.removeRigidBody(b->rb);
    b->added = false;
}

void destroyBody(BodyC *b) {
    removeBody(b);
    b->system->bodies[b->id] = nullptr;
    delete b->rb;
    delete b->motionState;
    b->shape->release();
    delete b;
}

// ---------------------------------------------------------------- queries

// Closest convex sweep honouring the Jolt-style filters; only hits moving into a surface count.
struct SweepCallback : btCollisionWorld::ClosestConvexResultCallback {
    const SystemC *sys;
    const BroadPhaseFilter *bpFilter;
    const ObjectFilter *objFilter;
    const BodyFilterBase *bodyFilter;
    uint32_t ignoredId;
    btVector3 dir;

    SweepCallback(const SystemC *s, const btVector3 &from, const btVector3 &to, const BroadPhaseFilter *bp,
                  const ObjectFilter *of, const BodyFilterBase *bf, uint32_t ignored)
        : ClosestConvexResultCallback(from, to), sys(s), bpFilter(bp), objFilter(of), bodyFilter(bf),
          ignoredId(ignored), dir(to - from) {}

    bool needsCollision(btBroadphaseProxy *proxy) const override {
        auto *obj = static_cast<const btCollisionObject *>(proxy->m_clientObject);
        auto *b = static_cast<const BodyC *>(obj->getUserPointer());
        if (!b) return false;
        if (b->id == ignoredId) return false;
        if (bpFilter && !bpFilter->shouldCollide(sys->broadPhaseOf(b->layer))) return false;
        if (objFilter && !objFilter->shouldCollide(b->layer)) return false;
        if (bodyFilter && !bodyFilter->shouldCollide(b->id)) return false;
        return true;
    }

    btScalar addSingleResult(btCollisionWorld::LocalConvexResult &r, bool normalInWorldSpace) override {
        btVector3 n = normalInWorldSpace ? r.m_hitNormalLocal
                                         : r.m_hitCollisionObject->getWorldTransform().getBasis() * r.m_hitNormalLocal;
        // Touching or grazing contacts that the motion leaves are not in the way.
        if (n.dot(dir) > -1e-6f * dir.length()) return m_closestHitFraction;
        return ClosestConvexResultCallback::addSingleResult(r, normalInWorldSpace);
    }
};

struct SweepHit {
    bool hit = false;
    float fraction = 1;
    btVector3 normal{0, 1, 0};
    btVector3 surface{0, 1, 0}; // normal of the face touched (differs from `normal` on edges)
    btVector3 point{0, 0, 0};
    const BodyC *body = nullptr;
};

SweepHit sweep(const SystemC *sys, const btConvexShape *shape, const btTransform &from, const btVector3 &delta,
               const BroadPhaseFilter *bp, const ObjectFilter *of, const BodyFilterBase *bf, uint32_t ignored) {
    SweepHit h;
    if (delta.length2() < 1e-14f) return h;
    btTransform to = from;
    to.setOrigin(from.getOrigin() + delta);
    SweepCallback cb(sys, from.getOrigin(), to.getOrigin(), bp, of, bf, ignored);
    sys->world.convexSweepTest(shape, from, to, cb);
    if (!cb.hasHit()) return h;
    h.hit = true;
    h.fraction = cb.m_closestHitFraction;
    h.normal = cb.m_hitNormalWorld.length2() > 1e-12f ? cb.m_hitNormalWorld.normalized() : -delta.normalized();
    h.point = cb.m_hitPointWorld;
    h.body = static_cast<const BodyC *>(cb.m_hitCollisionObject->getUserPointer());
    return h;
}

// ---------------------------------------------------------------- characters

struct CharacterVirtualSettingsC {
    int refCount = 1;
    ShapeC *shape = nullptr;
    ShapeC *innerBodyShape = nullptr;
    uint16_t innerBodyLayer = 0;
    float maxSlopeAngle = 50.0f * (float)M_PI / 180.0f;
    float mass = 70.0f;
    float maxStrength = 100.0f;
    float characterPadding = 0.02f;
    float predictiveContactDistance = 0.1f;
    ~CharacterVirtualSettingsC() {
        if (shape) shape->release();
        if (innerBodyShape) innerBodyShape->release();
    }
};

enum GroundState : int { OnGround = 0, OnSteepGround = 1, NotSupported = 2, InAir = 3 };

struct CharacterCollisionSimpleC { std::vector<CharacterC *> characters; };

struct CharacterC {
    int refCount = 1;
    SystemC *sys;
    ShapeC *shape;
    btConvexShape *convex = nullptr;
    btTransform shapeLocal;
    btVector3 position;
    btQuaternion rotation;
    btVector3 velocity{0, 0, 0};
    float cosMaxSlope;
    float mass, maxStrength, padding, predictive;
    uint64_t userData;
    BodyC *inner = nullptr;
    CharacterCollisionSimpleC *others = nullptr;
    GroundState groundState = InAir;
    btVector3 groundNormal{0, 1, 0};
    btVector3 groundPosition{0, 0, 0};
    btVector3 groundVelocity{0, 0, 0};
    uint32_t groundBody = InvalidBodyID;

    uint32_t ignored() const { return inner ? inner->id : InvalidBodyID; }
    btTransform shapeAt(const btVector3 &p) const { return btTransform(rotation, p) * shapeLocal; }
    bool walkable(const btVector3 &n) const { return n.y() >= cosMaxSlope; }

    void syncInner() {
        if (!inner) return;
        btTransform t(rotation, position);
        inner->rb->setWorldTransform(t);
        inner->motionState->setWorldTransform(t);
        if (inner->added) sys->world.updateSingleAabb(inner->rb);
    }
};

struct QueryFilters {
    const BroadPhaseFilter *bp;
    const ObjectFilter *of;
    const BodyFilterBase *bf;
};

// On an edge or corner the contact normal leans between the faces; the slope tests want the
// face itself, which a short vertical ray just inside the contact finds.
btVector3 surfaceNormal(const CharacterC *c, const SweepHit &h) {
    const btVector3 &n = h.normal;
    if (c->walkable(n) || n.y() <= 0.05f || !h.body) return n;
    btVector3 in(-n.x(), 0, -n.z());
    if (in.length2() < 1e-8f) return n;
    in.normalize();
    btVector3 from = h.point + in * 0.02f + btVector3(0, 0.1f, 0), to = h.point + in * 0.02f - btVector3(0, 0.1f, 0);
    btCollisionWorld::ClosestRayResultCallback cb(from, to);
    btRigidBody *rb = h.body->rb;
    btCollisionWorld::rayTestSingle(btTransform(btQuaternion::getIdentity(), from), btTransform(btQuaternion::getIdentity(), to),
                                    rb, rb->getCollisionShape(), rb->getWorldTransform(), cb);
    if (cb.hasHit() && cb.m_hitNormalWorld.y() > n.y()) return cb.m_hitNormalWorld.normalized();
    return n;
}

SweepHit charSweep(const CharacterC *c, const btVector3 &from, const btVector3 &delta, const QueryFilters &f) {
    SweepHit h = sweep(c->sys, c->convex, c->shapeAt(from), delta, f.bp, f.of, f.bf, c->ignored());
    h.surface = h.hit ? surfaceNormal(c, h) : h.normal;
    return h;
}

// Pushes the character out of anything it overlaps, at most `maxMove` in total.
struct OverlapCallback : btCollisionWorld::ContactResultCallback {
    const CharacterC *c; const QueryFilters *f; const btCollisionObject *self;
    btVector3 push{0, 0, 0};
    OverlapCallback(const CharacterC *ch, const QueryFilters *qf, const btCollisionObject *me) : c(ch), f(qf), self(me) {}
    bool needsCollision(btBroadphaseProxy *proxy) const override {
        auto *obj = static_cast<const btCollisionObject *>(proxy->m_clientObject);
        auto *b = static_cast<const BodyC *>(obj->getUserPointer());
        if (!b || b->id == c->ignored()) return false;
        if (f->bp && !f->bp->shouldCollide(c->sys->broadPhaseOf(b->layer))) return false;
        if (f->of && !f->of->shouldCollide(b->layer)) return false;
        if (f->bf && !f->bf->shouldCollide(b->id)) return false;
        return true;
    }
    btScalar addSingleResult(btManifoldPoint &cp, const btCollisionObjectWrapper *w0, int, int,
                             const btCollisionObjectWrapper *, int, int) override {
        float d = cp.getDistance();
        if (d >= 0) return 0;
        // m_normalWorldOnB points from the other object towards ours when ours is object A.
        btVector3 n = w0->getCollisionObject() == self ? cp.m_normalWorldOnB : -cp.m_normalWorldOnB;
        btVector3 want = n * (-d);
        // Keep the largest push per axis direction so overlapping contacts don't add up.
        for (int i = 0; i < 3; i++) {
            if (want[i] > 0 && want[i] > push[i]) push[i] = want[i];
            if (want[i] < 0 && want[i] < push[i]) push[i] = want[i];
        }
        return 0;
    }
};

void depenetrate(CharacterC *c, const QueryFilters &f, float dt) {
    btCollisionObject probe;
    probe.setCollisionShape(c->convex);
    for (int iter = 0; iter < 2; iter++) {
        probe.setWorldTransform(c->shapeAt(c->position));
        OverlapCallback cb(c, &f, &probe);
        c->sys->world.contactTest(&probe, cb);
        if (cb.push.length2() < 1e-10f) return;
        // Jolt recovers penetration at PenetrationRecoverySpeed (1 per second of the depth) but
        // at least resolves it fully within the step for small depths.
        float maxMove = std::max(0.05f, 10.0f * dt);
        btVector3 p = cb.push;
        if (p.length() > maxMove) p = p.normalized() * maxMove;
        c->position += p;
    }
}

// Removes the part of a motion that goes into a contact plane. A steep surface is treated as a
// vertical wall for motion that would climb it.
btVector3 slideAlong(const CharacterC *, const btVector3 &v, const btVector3 &n, bool steep) {
    btVector3 out = v;
    float into = out.dot(n);
    if (into < 0) out -= n * into;
    if (steep && n.y() > 0 && out.y() > 0 && out.y() > v.y()) {
        btVector3 h(n.x(), 0, n.z());
        if (h.length2() > 1e-8f) {
            h.normalize();
            out = v;
            float hi = out.dot(h);
            if (hi < 0) out -= h * hi;
            float again = out.dot(n);
            if (again < 0) out -= n * again;
            out.setY(std::min(out.y(), std::max(v.y(), 0.0f)));
        }
    }
    return out;
}

void pushBody(CharacterC *c, const SweepHit &h, const btVector3 &velocity, float dt) {
    if (!h.body || h.body->motionType != 2 || !h.body->added) return;
    btRigidBody *rb = h.body->rb;
    btVector3 rel = velocity - rb->getVelocityInLocalPoint(h.point - rb->getCenterOfMassPosition());
    float vn = -rel.dot(h.normal);
    if (vn <= 0) return;
    float impulse = std::min(c->mass * vn, c->maxStrength * dt);
    rb->activate(true);
    rb->applyImpulse(-h.normal * impulse, h.point - rb->getCenterOfMassPosition());
}

struct MoveResult {
    bool blockedBySteep = false;
    btVector3 steepNormal{0, 0, 0};
    bool hadWalkableContact = false;
};

// Collide and slide the character by `delta`; the velocity is projected on every contact plane.
MoveResult moveAndSlide(CharacterC *c, btVector3 delta, btVector3 &velocity, const QueryFilters &f, float dt,
                        bool push) {
    MoveResult r;
    float inputUp = std::max(0.0f, (float)velocity.y());
    for (int iter = 0; iter < 5 && delta.length2() > 1e-12f; iter++) {
        float len = delta.length();
        // The sweep looks `padding` further than the move, so a contact the move would only
        // touch is still found.
        float sweepLen = len + c->padding;
        SweepHit h = charSweep(c, c->position, delta * (sweepLen / len), f);
        if (!h.hit) {
            c->position += delta;
            break;
        }
        // Stop `padding` short of the contact, measured along the surface normal.
        float approach = std::max(1e-3f, -delta.normalized().dot(h.normal));
        float hitDist = h.fraction * sweepLen;
        float moved = std::min(len, std::max(0.0f, hitDist - c->padding / approach));
        c->position += delta * (moved / len);
        if (push) pushBody(c, h, velocity, dt);
        if (c->walkable(h.surface)) r.hadWalkableContact = true;
        else if (h.normal.y() > -0.1f) {
            r.blockedBySteep = true;
            r.steepNormal = h.normal;
        }
        btVector3 remaining = delta * (1.0f - moved / len);
        delta = slideAlong(c, remaining, h.normal, !c->walkable(h.surface));
        velocity = slideAlong(c, velocity, h.normal, !c->walkable(h.surface));
        // Sliding may carry the character up a slope or over an edge, but never launches it.
        if (velocity.y() > inputUp) velocity.setY(inputUp);
    }
    return r;
}

// Probes below the feet and sets the ground state from the first surface within reach.
void updateGround(CharacterC *c, const QueryFilters &f) {
    float reach = c->padding + 0.02f;
    SweepHit h = charSweep(c, c->position, btVector3(0, -reach, 0), f);
    if (!h.hit) {
        c->groundState = InAir;
        c->groundNormal = btVector3(0, 1, 0);
        c->groundVelocity = btVector3(0, 0, 0);
        c->groundBody = InvalidBodyID;
        return;
    }
    c->groundNormal = h.normal;
    c->groundPosition = h.point;
    c->groundBody = h.body ? h.body->id : InvalidBodyID;
    c->groundState = c->walkable(h.surface) ? OnGround : OnSteepGround;
    if (h.body && h.body->motionType != 0) {
        btRigidBody *rb = h.body->rb;
        c->groundVelocity = rb->getVelocityInLocalPoint(h.point - rb->getCenterOfMassPosition());
    } else {
        c->groundVelocity = btVector3(0, 0, 0);
    }
}

void extendedUpdate(CharacterC *c, float dt, const btVector3 &gravity, const ExtendedUpdateSettingsC &s,
                    const QueryFilters &f) {
    (void)gravity;
    bool wasOnGround = c->groundState == OnGround;
    btVector3 startPosition = c->position;
    depenetrate(c, f, dt);

    btVector3 velocity = c->velocity;
    btVector3 delta = velocity * dt;
    MoveResult r = moveAndSlide(c, delta, velocity, f, dt, true);

    // Walk stairs: blocked by something steep while on the ground and moving horizontally.
    btVector3 stepUp = bt(s.walkStairsStepUp);
    btVector3 horizontal(delta.x(), 0, delta.z());
    if (wasOnGround && r.blockedBySteep && stepUp.length2() > 0 && horizontal.length2() > 1e-10f) {
        btVector3 achieved = c->position - startPosition;
        btVector3 want = horizontal - btVector3(achieved.x(), 0, achieved.z());
        btVector3 wallH(r.steepNormal.x(), 0, r.steepNormal.z());
        float cosForward = 1;
        if (wallH.length2() > 1e-8f) cosForward = -horizontal.normalized().dot(wallH.normalized());
        if (want.length2() > 1e-10f && cosForward >= s.walkStairsCosAngleForwardContact) {
            float wantLen = want.length();
            if (wantLen < s.walkStairsMinStepForward) want *= s.walkStairsMinStepForward / wantLen;
            btVector3 saved = c->position;
            btVector3 v0 = velocity;
            btVector3 tmpVel = btVector3(want.x(), 0, want.z()) / dt;
            // Up.
            SweepHit up = charSweep(c, c->position, stepUp, f);
            float upLen = stepUp.length();
            float upMoved = up.hit ? std::max(0.0f, up.fraction * upLen - c->padding) : upLen;
            btVector3 upDir = stepUp / upLen;
            c->position += upDir * upMoved;
            // Forward.
            btVector3 fwdStart = c->position;
            moveAndSlide(c, want, tmpVel, f, dt, false);
            btVector3 fwd = c->position - fwdStart;
            fwd.setY(0);
            bool accepted = false;
            if (fwd.length2() > 1e-10f) {
                // Down, by what we went up plus the extra step down.
                btVector3 down = -upDir * (upMoved + c->padding) + bt(s.walkStairsStepDownExtra);
                SweepHit dn = charSweep(c, c->position, down, f);
                // Landing on the step's edge gives a steep normal: accept it when there is
                // walkable floor StepForwardTest further ahead.
                bool floorAhead = false;
                if (dn.hit && !c->walkable(dn.surface) && s.walkStairsStepForwardTest > 0) {
                    btVector3 ahead = fwd.normalized() * s.walkStairsStepForwardTest;
                    SweepHit aheadHit = charSweep(c, c->position, ahead, f);
                    if (!aheadHit.hit) {
                        SweepHit aheadDown = charSweep(c, c->position + ahead, down, f);
                        floorAhead = aheadDown.hit && c->walkable(aheadDown.surface);
                    }
                }
                if (dn.hit && (c->walkable(dn.surface) || floorAhead)) {
                    float dl = down.length();
                    c->position += down * (std::max(0.0f, dn.fraction * dl - c->padding) / dl);
                    accepted = c->position.y() > saved.y() + 1e-4f;
                    // The step went forward, so the horizontal velocity the wall took is kept.
                    if (accepted) velocity = btVector3(c->velocity.x(), velocity.y(), c->velocity.z());
                }
            }
            if (!accepted) {
                c->position = saved;
                velocity = v0;
            }
        }
    }

    updateGround(c, f);

    // Stick to the floor: was on the ground, now isn't, and isn't moving up.
    btVector3 stepDown = bt(s.stickToFloorStepDown);
    if (wasOnGround && c->groundState == InAir && stepDown.length2() > 0 && velocity.y() <= 1e-4f) {
        SweepHit dn = charSweep(c, c->position, stepDown, f);
        if (dn.hit && c->walkable(dn.surface)) {
            float dl = stepDown.length();
            float approach = std::max(1e-3f, -stepDown.normalized().dot(dn.normal));
            c->position += stepDown * (std::max(0.0f, dn.fraction * dl - c->padding / approach) / dl);
            updateGround(c, f);
        }
    }

    // Standing on walkable ground and not rising: settle at the padding distance above it.
    if (c->groundState == OnGround && velocity.y() <= c->groundVelocity.y() + 1e-4f) {
        float reach = c->padding + 0.02f;
        SweepHit h = charSweep(c, c->position, btVector3(0, -reach, 0), f);
        if (h.hit) {
            float gap = h.fraction * reach, target = c->padding / std::max(0.1f, (float)h.normal.y());
            if (gap > target + 1e-4f) {
                c->position.setY(c->position.y() - (gap - target));
                updateGround(c, f);
            }
        }
    }

    // Resting on walkable ground cancels the velocity into the ground.
    if (c->groundState == OnGround) {
        float rel = (velocity - c->groundVelocity).dot(c->groundNormal);
        if (rel < 0) velocity -= c->groundNormal * rel;
    }
    c->velocity = velocity;
    c->syncInner();
}

} // namespace

// ================================================================ exports

// ---- process-wide setup: Bullet needs none of it; the handles are only tokens.
namespace { int factoryToken, tempAllocatorToken, jobSystemToken; void *factoryInstance; }

JEXPORT void RegisterDefaultAllocator() {}
JEXPORT void RegisterTypes() {}
JEXPORT void *Factory_Create() { return &factoryToken; }
JEXPORT void Factory_SetInstance(void *factory) { factoryInstance = factory; }
JEXPORT void *Factory_GetInstance() { return factoryInstance; }
JEXPORT const char *GetLastError() { return lastError.c_str(); }

JEXPORT void *TempAllocatorImpl_Create(size_t) { return &tempAllocatorToken; }
JEXPORT void TempAllocatorImpl_Destroy(void *) {}
JEXPORT void *JobSystemThreadPool_Create(uint32_t, uint32_t, int32_t) { return &jobSystemToken; }
JEXPORT void JobSystemThreadPool_Destroy(void *) {}

// ---- layers
JEXPORT void *BroadPhaseLayerInterfaceTable_Create(uint32_t numObjectLayers, uint32_t numBroadPhaseLayers) {
    auto *t = new BroadPhaseLayerTable{};
    t->objectToBroadPhase.assign(numObjectLayers, 0);
    t->numBroadPhaseLayers = numBroadPhaseLayers;
    return t;
}
JEXPORT void BroadPhaseLayerInterfaceTable_MapObjectToBroadPhaseLayer(void *self, uint16_t objectLayer, uint8_t bp) {
    auto *t = static_cast<BroadPhaseLayerTable *>(self);
    if (objectLayer < t->objectToBroadPhase.size()) t->objectToBroadPhase[objectLayer] = bp;
}
JEXPORT void BroadPhaseLayerInterfaceTable_Destroy(void *self) { delete static_cast<BroadPhaseLayerTable *>(self); }

JEXPORT void *ObjectLayerPairFilterTable_Create(uint32_t numObjectLayers) {
    auto *t = new LayerPairTable{};
    t->n = numObjectLayers;
    t->enabled.assign(numObjectLayers * numObjectLayers, 0);
    return t;
}
JEXPORT void ObjectLayerPairFilterTable_EnableCollision(void *self, uint16_t a, uint16_t b) {
    auto *t = static_cast<LayerPairTable *>(self);
    if (a >= t->n || b >= t->n) return;
    t->enabled[a * t->n + b] = 1;
    t->enabled[b * t->n + a] = 1;
}
JEXPORT void ObjectLayerPairFilterTable_Destroy(void *self) { delete static_cast<LayerPairTable *>(self); }

// Built once from the tables as they stand, as Jolt's table is.
JEXPORT void *ObjectVsBroadPhaseLayerFilterTable_Create(void *bpInterface, uint32_t numBroadPhaseLayers,
                                                         void *pairFilter, uint32_t numObjectLayers) {
    auto *bp = static_cast<BroadPhaseLayerTable *>(bpInterface);
    auto *pairs = static_cast<LayerPairTable *>(pairFilter);
    auto *t = new ObjectVsBroadPhaseTable{};
    t->numObjectLayers = numObjectLayers;
    t->numBroadPhaseLayers = numBroadPhaseLayers;
    t->enabled.assign(numObjectLayers * numBroadPhaseLayers, 0);
    for (uint32_t a = 0; a < numObjectLayers; a++)
        for (uint32_t b = 0; b < numObjectLayers && b < bp->objectToBroadPhase.size(); b++)
            if (pairs->collide(a, b)) {
                uint8_t layer = bp->objectToBroadPhase[b];
                if (layer < numBroadPhaseLayers) t->enabled[a * numBroadPhaseLayers + layer] = 1;
            }
    return t;
}
JEXPORT void ObjectVsBroadPhaseLayerFilterTable_Destroy(void *self) { delete static_cast<ObjectVsBroadPhaseTable *>(self); }

// ---- physics system
JEXPORT void *PhysicsSystem_Create() {
    auto *s = new SystemC();
    s->world.setGravity(btVector3(0, -9.81f, 0));
    return s;
}
JEXPORT void PhysicsSystem_Init(void *self, uint32_t, uint32_t, uint32_t, uint32_t, void *bpInterface,
                                void *objVsBp, void *pairFilter) {
    auto *s = static_cast<SystemC *>(self);
    s->bpTable = static_cast<BroadPhaseLayerTable *>(bpInterface);
    s->objVsBp = static_cast<ObjectVsBroadPhaseTable *>(objVsBp);
    s->pairs = static_cast<LayerPairTable *>(pairFilter);
}
JEXPORT void PhysicsSystem_SetGravity(void *self, V3 gravity) { static_cast<SystemC *>(self)->world.setGravity(bt(gravity)); }
// The body interface and the narrow-phase query are views of the system itself.
JEXPORT void *PhysicsSystem_GetBodyInterface(void *self) { return self; }
JEXPORT void *PhysicsSystem_GetNarrowPhaseQuery(void *self) { return self; }
JEXPORT void *PhysicsSystem_GetDefaultBroadPhaseLayerFilter(void *self, uint16_t layer) {
    auto *f = new DefaultBroadPhaseFilter();
    f->table = static_cast<SystemC *>(self)->objVsBp;
    f->layer = layer;
    return static_cast<BroadPhaseFilter *>(f);
}
JEXPORT void *PhysicsSystem_GetDefaultLayerFilter(void *self, uint16_t layer) {
    auto *f = new DefaultObjectFilter();
    f->table = static_cast<SystemC *>(self)->pairs;
    f->layer = layer;
    return static_cast<ObjectFilter *>(f);
}
JEXPORT void DefaultBroadPhaseLayerFilter_Destroy(void *self) { delete static_cast<BroadPhaseFilter *>(self); }
JEXPORT void DefaultObjectLayerFilter_Destroy(void *self) { delete static_cast<ObjectFilter *>(self); }

// Jolt's Update runs `collisionSteps` sub-steps over deltaTime; returns PhysicsUpdateError.None.
JEXPORT uint32_t PhysicsSystem_Update(void *self, float deltaTime, int32_t collisionSteps, void *, void *) {
    auto *s = static_cast<SystemC *>(self);
    int steps = std::max(1, collisionSteps);
    for (int i = 0; i < steps; i++) s->world.stepSimulation(deltaTime / steps, 0);
    return 0;
}
JEXPORT void PhysicsSystem_Destroy(void *self) {
    auto *s = static_cast<SystemC *>(self);
    for (BodyC *b : s->bodies)
        if (b) destroyBody(b);
    delete s;
}

// ---- shapes
JEXPORT void *BoxShape_Create_3(V3 halfExtent, float convexRadius, void *) {
    if (halfExtent.x <= 0 || halfExtent.y <= 0 || halfExtent.z <= 0) {
        lastError = "Invalid box half extent";
        return nullptr;
    }
    if (convexRadius < 0 || convexRadius > std::min(halfExtent.x, std::min(halfExtent.y, halfExtent.z))) {
        lastError = "Invalid convex radius";
        return nullptr;
    }
    return makeBox(bt(halfExtent), convexRadius);
}
JEXPORT void *SphereShape_Create_3(float radius, void *) {
    if (radius <= 0) { lastError = "Invalid radius"; return nullptr; }
    auto *s = new ShapeC{};
    s->kind = ShapeKind::Sphere;
    s->shape = new btSphereShape(radius);
    s->volume = 4.0f / 3.0f * (float)M_PI * radius * radius * radius;
    return s;
}
// A Y-axis capsule: a cylinder of half height `halfHeightOfCylinder` capped with hemispheres.
JEXPORT void *CapsuleShape_Create_3(float halfHeightOfCylinder, float radius, void *) {
    if (radius <= 0 || halfHeightOfCylinder <= 0) { lastError = "Invalid capsule"; return nullptr; }
    auto *s = new ShapeC{};
    s->kind = ShapeKind::Capsule;
    s->shape = new btCapsuleShape(radius, 2 * halfHeightOfCylinder);
    s->volume = (float)M_PI * radius * radius * (2 * halfHeightOfCylinder + 4.0f / 3.0f * radius);
    return s;
}
JEXPORT void *RotatedTranslatedShape_Create_3(V3 position, Q4 rotation, void *shape) {
    auto *child = static_cast<ShapeC *>(shape);
    auto *s = new ShapeC{};
    s->kind = ShapeKind::RotatedTranslated;
    s->child = child;
    child->addRef();
    s->childTransform = btTransform(bt(rotation), bt(position));
    auto *compound = new btCompoundShape(false, 1);
    compound->addChildShape(s->childTransform, child->shape);
    s->shape = compound;
    s->volume = child->volume;
    return s;
}
JEXPORT void Shape_Release(void *self) { static_cast<ShapeC *>(self)->release(); }
// Exact bounds of the shape under `t` (Bullet's own AABBs of hulls are padded by the margin).
static void shapeBounds(const ShapeC *s, const btTransform &t, btVector3 &mn, btVector3 &mx) {
    if (s->kind == ShapeKind::RotatedTranslated) {
        shapeBounds(s->child, t * s->childTransform, mn, mx);
        return;
    }
    if (s->kind == ShapeKind::Mesh) {
        mn = btVector3(BT_LARGE_FLOAT, BT_LARGE_FLOAT, BT_LARGE_FLOAT);
        mx = -mn;
        for (const btVector3 &v : s->meshVertices) {
            btVector3 w = t(v);
            mn.setMin(w);
            mx.setMax(w);
        }
        return;
    }
    auto *convex = static_cast<const btConvexShape *>(s->shape);
    for (int i = 0; i < 3; i++) {
        btVector3 axis(0, 0, 0);
        axis[i] = 1;
        btVector3 local = axis * t.getBasis();
        mx[i] = t(convex->localGetSupportingVertex(local))[i];
        mn[i] = t(convex->localGetSupportingVertex(-local))[i];
    }
}
JEXPORT AABoxC Shape_GetLocalBounds(void *self) {
    btVector3 mn, mx;
    shapeBounds(static_cast<ShapeC *>(self), btTransform::getIdentity(), mn, mx);
    AABoxC r{};
    put3(r.min, mn);
    put3(r.max, mx);
    return r;
}
// float4x4 is row-major with row vectors: rows 0..2 are the rotated axes, row 3 the translation.
static btTransform fromMatrix(const float *m) {
    btMatrix3x3 basis(m[0], m[4], m[8], m[1], m[5], m[9], m[2], m[6], m[10]);
    return btTransform(basis, btVector3(m[12], m[13], m[14]));
}
JEXPORT AABoxC Shape_GetWorldSpaceBounds(void *self, const float *centerOfMassTransform, V3 scale) {
    auto *s = static_cast<ShapeC *>(self);
    btVector3 oldScale = s->shape->getLocalScaling();
    btVector3 sc = bt(scale);
    bool scaled = (sc - btVector3(1, 1, 1)).length2() > 1e-12f;
    if (scaled) s->shape->setLocalScaling(sc);
    btVector3 mn, mx;
    shapeBounds(s, fromMatrix(centerOfMassTransform), mn, mx);
    if (scaled) s->shape->setLocalScaling(oldScale);
    AABoxC r{};
    put3(r.min, mn);
    put3(r.max, mx);
    return r;
}

JEXPORT void *ConvexHullShapeSettings_Create(const V3 *points, size_t count, float convexRadius, void *) {
    auto *s = new ShapeSettingsC{};
    s->kind = SettingsKind::ConvexHull;
    for (size_t i = 0; i < count; i++) s->points.push_back(bt(points[i]));
    s->convexRadius = convexRadius;
    return s;
}
JEXPORT void IndexedTriangle_Create(uint32_t i1, uint32_t i2, uint32_t i3, uint32_t materialIndex, uint32_t userData,
                                    IndexedTriangleC *outResult) {
    *outResult = IndexedTriangleC{{i1, i2, i3}, materialIndex, userData};
}
JEXPORT void *MeshShapeSettings_Create_3(const V3 *vertices, size_t vertexCount, const IndexedTriangleC *triangles,
                                         size_t triangleCount, const void *, size_t) {
    auto *s = new ShapeSettingsC{};
    s->kind = SettingsKind::Mesh;
    for (size_t i = 0; i < vertexCount; i++) s->points.push_back(bt(vertices[i]));
    for (size_t t = 0; t < triangleCount; t++)
        for (int k = 0; k < 3; k++) s->indices.push_back(triangles[t].idx[k]);
    return s;
}
JEXPORT void *ShapeSettings_CreateShape(void *self) {
    auto *st = static_cast<ShapeSettingsC *>(self);
    if (st->kind == SettingsKind::ConvexHull) {
        if (st->points.size() < 4) { lastError = "Too few points for a convex hull"; return nullptr; }
        // Shrink the hull by the convex radius and let the margin grow it back, so the surface
        // stays on the given points as Jolt's does.
        btConvexHullComputer hull;
        btScalar shrunk = hull.compute(&st->points[0].x(), sizeof(btVector3), (int)st->points.size(),
                                       st->convexRadius, 0.5f);
        if (hull.vertices.size() < 4) { lastError = "Degenerate convex hull"; return nullptr; }
        auto *shape = new btConvexHullShape();
        shape->setMargin(std::max<btScalar>(shrunk, 0.001f));
        for (int i = 0; i < hull.vertices.size(); i++) shape->addPoint(hull.vertices[i], false);
        shape->recalcLocalAabb();
        auto *s = new ShapeC{};
        s->kind = ShapeKind::ConvexHull;
        s->shape = shape;
        btVector3 mn, mx;
        shape->getAabb(btTransform::getIdentity(), mn, mx);
        btVector3 e = mx - mn;
        s->volume = e.x() * e.y() * e.z();
        return s;
    }
    if (st->indices.empty() || st->points.empty()) { lastError = "Empty mesh"; return nullptr; }
    for (uint32_t i : st->indices)
        if (i >= st->points.size()) { lastError = "Mesh index out of range"; return nullptr; }
    auto *s = new ShapeC{};
    s->kind = ShapeKind::Mesh;
    s->meshVertices = st->points;
    s->meshIndices.assign(st->indices.begin(), st->indices.end());
    s->meshArray = new btTriangleIndexVertexArray((int)s->meshIndices.size() / 3, s->meshIndices.data(), 3 * sizeof(int),
                                                  (int)s->meshVertices.size(), s->meshVertices[0].m_floats, sizeof(btVector3));
    s->shape = new btBvhTriangleMeshShape(s->meshArray, true);
    return s;
}
JEXPORT void ShapeSettings_Release(void *self) {
    auto *s = static_cast<ShapeSettingsC *>(self);
    if (--s->refCount == 0) delete s;
}

// ---- mass properties and body creation settings
JEXPORT void *MassProperties_Create() { return new MassPropertiesC(); }
JEXPORT void MassProperties_SetMassAndInertiaOfSolidBox(void *self, V3 boxSize, float density) {
    auto *m = static_cast<MassPropertiesC *>(self);
    float x = boxSize.x, y = boxSize.y, z = boxSize.z;
    m->mass = density * x * y * z;
    m->inertia = btVector3(m->mass / 12 * (y * y + z * z), m->mass / 12 * (x * x + z * z), m->mass / 12 * (x * x + y * y));
}
JEXPORT void MassProperties_Destroy(void *self) { delete static_cast<MassPropertiesC *>(self); }

JEXPORT void *BodyCreationSettings_Create_3(void *shape, V3 position, Q4 rotation, uint8_t motionType, uint16_t layer) {
    auto *s = new BodyCreationSettingsC{};
    s->shape = static_cast<ShapeC *>(shape);
    s->shape->addRef();
    s->position = bt(position);
    s->rotation = bt(rotation);
    s->motionType = motionType;
    s->layer = layer;
    return s;
}
JEXPORT void BodyCreationSettings_SetOverrideMassProperties(void *self, uint8_t value) {
    static_cast<BodyCreationSettingsC *>(self)->overrideMassProperties = value;
}
JEXPORT void BodyCreationSettings_SetMassPropertiesOverride(void *self, void *massProperties) {
    static_cast<BodyCreationSettingsC *>(self)->massOverride = *static_cast<MassPropertiesC *>(massProperties);
}
JEXPORT void BodyCreationSettings_SetAllowSleeping(void *self, uint8_t value) {
    static_cast<BodyCreationSettingsC *>(self)->allowSleeping = value != 0;
}
JEXPORT void BodyCreationSettings_SetLinearDamping(void *self, float value) {
    static_cast<BodyCreationSettingsC *>(self)->linearDamping = value;
}
JEXPORT void BodyCreationSettings_SetAngularDamping(void *self, float value) {
    static_cast<BodyCreationSettingsC *>(self)->angularDamping = value;
}
JEXPORT void BodyCreationSettings_SetFriction(void *self, float value) {
    static_cast<BodyCreationSettingsC *>(self)->friction = value;
}
JEXPORT void BodyCreationSettings_Destroy(void *self) {
    auto *s = static_cast<BodyCreationSettingsC *>(self);
    s->shape->release();
    delete s;
}

// ---- body interface (the handle is the system)
#define SYS static_cast<SystemC *>(self)
#define BODY_OR(ret) BodyC *b = SYS->body(bodyID); if (!b) return ret

JEXPORT void *BodyInterface_CreateBody(void *self, void *settings) {
    return createBody(SYS, *static_cast<BodyCreationSettingsC *>(settings));
}
JEXPORT uint32_t Body_GetID(void *body) { return body ? static_cast<BodyC *>(body)->id : InvalidBodyID; }
JEXPORT void BodyInterface_AddBody(void *self, uint32_t bodyID, int32_t activation) { BODY_OR(); addBody(b, activation); }
JEXPORT uint8_t BodyInterface_IsAdded(void *self, uint32_t bodyID) { BODY_OR(0); return b->added ? 1 : 0; }
JEXPORT void BodyInterface_RemoveBody(void *self, uint32_t bodyID) { BODY_OR(); removeBody(b); }
JEXPORT void BodyInterface_DestroyBody(void *self, uint32_t bodyID) { BODY_OR(); destroyBody(b); }

JEXPORT void BodyInterface_SetPositionRotationAndVelocity(void *self, uint32_t bodyID, V3 position, Q4 rotation,
                                                         V3 linearVelocity, V3 angularVelocity) {
    BODY_OR();
    btTransform t(bt(rotation), bt(position));
    b->rb->setWorldTransform(t);
    b->rb->setInterpolationWorldTransform(t);
    b->motionState->setWorldTransform(t);
    if (b->motionType != 0) {
        b->rb->setLinearVelocity(bt(linearVelocity));
        b->rb->setAngularVelocity(bt(angularVelocity));
        b->rb->setInterpolationLinearVelocity(bt(linearVelocity));
        b->rb->setInterpolationAngularVelocity(bt(angularVelocity));
    }
    if (b->added) {
        b->system->world.updateSingleAabb(b->rb);
        if (b->motionType == 2) b->rb->activate(true);
    }
}
JEXPORT void BodyInterface_GetPositionAndRotation(void *self, uint32_t bodyID, V3 *position, Q4 *rotation) {
    BodyC *b = SYS->body(bodyID);
    if (!b) { *position = V3{0, 0, 0}; *rotation = Q4{0, 0, 0, 1}; return; }
    const btTransform &t = b->rb->getWorldTransform();
    *position = v3(t.getOrigin());
    *rotation = q4(t.getRotation());
}
JEXPORT V3 BodyInterface_GetLinearVelocity(void *self, uint32_t bodyID) {
    BODY_OR((V3{0, 0, 0}));
    return v3(b->rb->getLinearVelocity());
}
JEXPORT void BodyInterface_AddLinearVelocity(void *self, uint32_t bodyID, V3 linearVelocity) {
    BODY_OR();
    if (b->motionType == 0) return;
    b->rb->setLinearVelocity(b->rb->getLinearVelocity() + bt(linearVelocity));
    if (b->added) b->rb->activate(true);
}
JEXPORT V3 BodyInterface_GetAngularVelocity(void *self, uint32_t bodyID) {
    BODY_OR((V3{0, 0, 0}));
    return v3(b->rb->getAngularVelocity());
}
JEXPORT void BodyInterface_SetAngularVelocity(void *self, uint32_t bodyID, V3 angularVelocity) {
    BODY_OR();
    if (b->motionType == 0) return;
    b->rb->setAngularVelocity(bt(angularVelocity));
    if (b->added) b->rb->activate(true);
}

namespace {
// Submerged volume and its centroid for a box below the plane through `p` with normal `n` (the
// fluid is on the side opposite the normal). Clips each face polygon against the plane and closes
// the cut with a cap; volume and centroid come from tetrahedra fanned from one point.
void boxSubmerged(const btTransform &t, const btVector3 &he, const btVector3 &p, const btVector3 &n,
                  float &volume, btVector3 &centroid) {
    btVector3 corner[8];
    for (int i = 0; i < 8; i++)
        corner[i] = t(btVector3(i & 1 ? he.x() : -he.x(), i & 2 ? he.y() : -he.y(), i & 4 ? he.z() : -he.z()));
    static const int faces[6][4] = {{0, 2, 6, 4}, {1, 5, 7, 3}, {0, 4, 5, 1}, {2, 3, 7, 6}, {0, 1, 3, 2}, {4, 6, 7, 5}};
    std::vector<std::vector<btVector3>> polys;
    std::vector<btVector3> cut;
    for (auto &f : faces) {
        std::vector<btVector3> poly;
        for (int k = 0; k < 4; k++) {
            btVector3 a = corner[f[k]], b = corner[f[(k + 1) % 4]];
            float da = (a - p).dot(n), db = (b - p).dot(n);
            if (da <= 0) poly.push_back(a);
            if ((da < 0) != (db < 0) && da != db) {
                btVector3 x = a + (b - a) * (da / (da - db));
                poly.push_back(x);
                cut.push_back(x);
            }
        }
        if (poly.size() >= 3) polys.push_back(poly);
    }
    if (cut.size() >= 3) {
        btVector3 c(0, 0, 0);
        for (auto &x : cut) c += x;
        c /= (btScalar)cut.size();
        btVector3 u = (cut[0] - c);
        if (u.length2() < 1e-12f) u = n.cross(btVector3(1, 0, 0));
        u.normalize();
        btVector3 v = n.cross(u);
        std::sort(cut.begin(), cut.end(), [&](const btVector3 &a, const btVector3 &b) {
            return std::atan2((a - c).dot(v), (a - c).dot(u)) < std::atan2((b - c).dot(v), (b - c).dot(u));
        });
        polys.push_back(cut);
    }
    volume = 0;
    centroid = btVector3(0, 0, 0);
    if (polys.empty()) return;
    btVector3 ref = t.getOrigin();
    for (auto &poly : polys)
        for (size_t k = 1; k + 1 < poly.size(); k++) {
            btVector3 a = poly[0] - ref, b = poly[k] - ref, c = poly[k + 1] - ref;
            float vol = std::fabs(a.dot(b.cross(c))) / 6.0f;
            volume += vol;
            centroid += (a + b + c) * (vol / 4.0f);
        }
    if (volume > 1e-12f) centroid = centroid / volume + ref;
}
} // namespace

// Archimedes' lift on the submerged part plus quadratic drag against the fluid, applied as
// impulses for one step. Returns whether any of the body is below the surface.
JEXPORT uint8_t BodyInterface_ApplyBuoyancyImpulse(void *self, uint32_t bodyID, V3 surfacePosition, V3 surfaceNormal,
                                                   float buoyancy, float linearDrag, float angularDrag,
                                                   V3 fluidVelocity, V3 gravity, float deltaTime) {
    BODY_OR(0);
    if (b->motionType != 2 || b->shape->kind != ShapeKind::Box) return 0;
    btRigidBody *rb = b->rb;
    auto *box = static_cast<btBoxShape *>(b->shape->shape);
    btVector3 he = box->getHalfExtentsWithMargin();
    float totalVolume = 8 * he.x() * he.y() * he.z();
    float submerged;
    btVector3 centre;
    btVector3 n = bt(surfaceNormal).normalized();
    boxSubmerged(rb->getWorldTransform(), he, bt(surfacePosition), n, submerged, centre);
    if (submerged <= 0) return 0;

    float invMass = rb->getInvMass();
    if (invMass <= 0) return 0;
    // Fluid density such that buoyancy 1 floats the body exactly when fully submerged.
    float fluidDensity = buoyancy / (totalVolume * invMass);
    btVector3 r = centre - rb->getCenterOfMassPosition();
    btVector3 lift = -bt(gravity) * (fluidDensity * submerged * deltaTime);

    btVector3 v = rb->getLinearVelocity(), w = rb->getAngularVelocity();
    btVector3 rel = bt(fluidVelocity) - (v + w.cross(r));
    btVector3 size = he * 2;
    float area = 0;
    float relLen = rel.length();
    if (relLen > 1e-6f) {
        btVector3 local = rb->getWorldTransform().getBasis().transpose() * rel;
        btVector3 faceAreas(size.y() * size.z(), size.z() * size.x(), size.x() * size.y());
        area = (std::fabs(local.x()) * faceAreas.x() + std::fabs(local.y()) * faceAreas.y() +
                std::fabs(local.z()) * faceAreas.z()) / relLen;
    }
    btVector3 drag = rel * (0.5f * fluidDensity * linearDrag * area * deltaTime * relLen);
    // Drag never more than stops the body relative to the fluid.
    float dv2 = (drag * invMass).length2(), v2 = rel.length2();
    if (dv2 > v2 && dv2 > 0) drag *= std::sqrt(v2 / dv2);
    rb->setLinearVelocity(v + (lift + drag) * invMass);

    float width = (size.x() + size.y() + size.z()) / 3;
    btVector3 angularDragImpulse = w * (-angularDrag * submerged / totalVolume * deltaTime * width * width / invMass);
    btVector3 dw = rb->getInvInertiaTensorWorld() * angularDragImpulse;
    if (dw.length2() > w.length2() && dw.length2() > 0) dw *= std::sqrt(w.length2() / dw.length2());
    dw += rb->getInvInertiaTensorWorld() * r.cross(lift + drag);
    rb->setAngularVelocity(w + dw);
    if (b->added) rb->activate(true);
    return 1;
}

// ---- casts
JEXPORT void *ShapeCastSettings_Create() { return new int(0); }
JEXPORT void ShapeCastSettings_Destroy(void *self) { delete static_cast<int *>(self); }
JEXPORT void *IgnoreSingleBodyFilter_Create(uint32_t bodyID) {
    auto *f = new IgnoreSingleBodyFilterC();
    f->ignored = bodyID;
    return static_cast<BodyFilterBase *>(f);
}
JEXPORT void IgnoreSingleBodyFilter_Destroy(void *self) { delete static_cast<BodyFilterBase *>(self); }

// Sweeps the shape from its start transform along Direction; the closest hit fills `result`.
JEXPORT uint32_t NarrowPhaseQuery_CastShapeClosest(void *self, const RShapeCastC *cast, void *, V3,
                                                   ShapeCastResultC *result, void *bpFilter, void *objFilter,
                                                   void *bodyFilter, void *) {
    auto *sys = SYS;
    std::memset(result, 0, sizeof(*result));
    result->bodyID2 = InvalidBodyID;
    result->fraction = 1;
    btConvexShape *convex;
    btTransform local;
    if (!convexOf(static_cast<ShapeC *>(cast->shape), convex, local)) return 0;
    btTransform from = fromMatrix(cast->com) * local;
    SweepHit h = sweep(sys, convex, from, bt(cast->direction), static_cast<BroadPhaseFilter *>(bpFilter),
                       static_cast<ObjectFilter *>(objFilter), static_cast<BodyFilterBase *>(bodyFilter),
                       InvalidBodyID);
    if (!h.hit) return 0;
    result->fraction = h.fraction;
    put3(result->contactPointOn1, h.point);
    put3(result->contactPointOn2, h.point);
    put3(result->penetrationAxis, -h.normal);
    result->bodyID2 = h.body ? h.body->id : InvalidBodyID;
    return 1;
}

// ---- characters
JEXPORT void *CharacterVirtualSettings_Create() { return new CharacterVirtualSettingsC(); }
JEXPORT void CharacterBaseSettings_SetShape(void *self, void *shape) {
    auto *s = static_cast<CharacterVirtualSettingsC *>(self);
    if (shape) static_cast<ShapeC *>(shape)->addRef();
    if (s->shape) s->shape->release();
    s->shape = static_cast<ShapeC *>(shape);
}
JEXPORT void CharacterVirtualSettings_SetInnerBodyShape(void *self, void *shape) {
    auto *s = static_cast<CharacterVirtualSettingsC *>(self);
    if (shape) static_cast<ShapeC *>(shape)->addRef();
    if (s->innerBodyShape) s->innerBodyShape->release();
    s->innerBodyShape = static_cast<ShapeC *>(shape);
}
JEXPORT void CharacterVirtualSettings_SetInnerBodyLayer(void *self, uint16_t layer) {
    static_cast<CharacterVirtualSettingsC *>(self)->innerBodyLayer = layer;
}
JEXPORT void CharacterBaseSettings_SetMaxSlopeAngle(void *self, float angle) {
    static_cast<CharacterVirtualSettingsC *>(self)->maxSlopeAngle = angle;
}
JEXPORT void CharacterBaseSettings_Release(void *self) {
    auto *s = static_cast<CharacterVirtualSettingsC *>(self);
    if (--s->refCount == 0) delete s;
}

JEXPORT void *CharacterVirtual_Create(void *settings, V3 position, Q4 rotation, uint64_t userData, void *system) {
    auto *s = static_cast<CharacterVirtualSettingsC *>(settings);
    auto *sys = static_cast<SystemC *>(system);
    if (!s->shape) { lastError = "Character has no shape"; return nullptr; }
    auto *c = new CharacterC();
    c->sys = sys;
    c->shape = s->shape;
    c->shape->addRef();
    if (!convexOf(c->shape, c->convex, c->shapeLocal)) {
        lastError = "Character shape must be convex";
        c->shape->release();
        delete c;
        return nullptr;
    }
    c->position = bt(position);
    c->rotation = bt(rotation);
    c->cosMaxSlope = std::cos(s->maxSlopeAngle);
    c->mass = s->mass;
    c->maxStrength = s->maxStrength;
    c->padding = s->characterPadding;
    c->predictive = s->predictiveContactDistance;
    c->userData = userData;
    if (s->innerBodyShape) {
        BodyCreationSettingsC bs{};
        bs.shape = s->innerBodyShape;
        bs.position = c->position;
        bs.rotation = c->rotation;
        bs.motionType = 1;
        bs.layer = s->innerBodyLayer;
        c->inner = createBody(sys, bs);
        addBody(c->inner, 0);
    }
    return c;
}
JEXPORT void CharacterBase_Release(void *self) {
    auto *c = static_cast<CharacterC *>(self);
    if (--c->refCount > 0) return;
    if (c->others) {
        auto &v = c->others->characters;
        v.erase(std::remove(v.begin(), v.end(), c), v.end());
    }
    if (c->inner) destroyBody(c->inner);
    c->shape->release();
    delete c;
}
JEXPORT void CharacterVirtual_SetCharacterVsCharacterCollision(void *self, void *collision) {
    static_cast<CharacterC *>(self)->others = static_cast<CharacterCollisionSimpleC *>(collision);
}
JEXPORT uint32_t CharacterVirtual_GetInnerBodyID(void *self) {
    auto *c = static_cast<CharacterC *>(self);
    return c->inner ? c->inner->id : InvalidBodyID;
}
JEXPORT V3 CharacterVirtual_GetPosition(void *self) { return v3(static_cast<CharacterC *>(self)->position); }
JEXPORT void CharacterVirtual_SetPosition(void *self, V3 position) {
    auto *c = static_cast<CharacterC *>(self);
    c->position = bt(position);
    c->syncInner();
}
JEXPORT V3 CharacterVirtual_GetLinearVelocity(void *self) { return v3(static_cast<CharacterC *>(self)->velocity); }
JEXPORT void CharacterVirtual_SetLinearVelocity(void *self, V3 velocity) {
    static_cast<CharacterC *>(self)->velocity = bt(velocity);
}
JEXPORT void CharacterVirtual_ExtendedUpdate(void *self, float deltaTime, V3 gravity,
                                             const ExtendedUpdateSettingsC *settings, void *bpFilter, void *objFilter,
                                             void *bodyFilter, void *, void *) {
    auto *c = static_cast<CharacterC *>(self);
    QueryFilters f{static_cast<BroadPhaseFilter *>(bpFilter), static_cast<ObjectFilter *>(objFilter),
                   static_cast<BodyFilterBase *>(bodyFilter)};
    extendedUpdate(c, deltaTime, bt(gravity), *settings, f);
}
JEXPORT int32_t CharacterBase_GetGroundState(void *self) { return static_cast<CharacterC *>(self)->groundState; }
JEXPORT V3 CharacterBase_GetGroundVelocity(void *self) { return v3(static_cast<CharacterC *>(self)->groundVelocity); }

JEXPORT void *CharacterVsCharacterCollisionSimple_Create() { return new CharacterCollisionSimpleC(); }
JEXPORT void CharacterVsCharacterCollisionSimple_Add(void *self, void *character) {
    auto *s = static_cast<CharacterCollisionSimpleC *>(self);
    auto *c = static_cast<CharacterC *>(character);
    s->characters.push_back(c);
    c->others = s;
}
JEXPORT void CharacterVsCharacterCollisionSimple_Remove(void *self, void *character) {
    auto &v = static_cast<CharacterCollisionSimpleC *>(self)->characters;
    v.erase(std::remove(v.begin(), v.end(), static_cast<CharacterC *>(character)), v.end());
    static_cast<CharacterC *>(character)->others = nullptr;
}
JEXPORT void CharacterVsCharacterCollisionSimple_Destroy(void *self) {
    auto *s = static_cast<CharacterCollisionSimpleC *>(self);
    for (CharacterC *c : s->characters) c->others = nullptr;
    delete s;
}
