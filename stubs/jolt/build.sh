#!/usr/bin/env bash
# Builds stubs/jolt/libjolt.so, the stand-in for the native "jolt" library, on Debian's Bullet
# (libbullet-dev). Run from the repository root.
set -e
g++ -std=c++17 -O2 -fPIC -shared -fvisibility=hidden \
    $(pkg-config --cflags bullet) \
    stubs/jolt/jolt_bullet.cpp \
    -o stubs/jolt/libjolt.so \
    -Wl,--no-undefined -lBulletDynamics -lBulletCollision -lLinearMath
